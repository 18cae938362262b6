// Stand-in for the community CameraFade script: StartAlphaFade puts a full-screen overlay object
// into the current scene, fades its alpha over the duration after the delay, then calls onFinish.
// The overlay goes with its scene. The host prints its colour and alpha on `show`.
using System;
using UnityEngine;

public class CameraFade : MonoBehaviour
{
	static CameraFade instance;

	public Color color;
	public float alpha;
	float from;
	float to;
	float duration;
	float delay;
	float elapsed;
	bool running;
	Action onFinish;

	public static void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay, Action onFadeFinish = null)
	{
		if (!instance)
		{
			instance = new GameObject("CameraFade").AddComponent<CameraFade>();
		}
		instance.color = newScreenOverlayColor;
		instance.from = isFadeIn ? 1f : 0f;
		instance.to = isFadeIn ? 0f : 1f;
		instance.alpha = instance.from;
		instance.duration = fadeDuration;
		instance.delay = fadeDelay;
		instance.elapsed = 0f;
		instance.onFinish = onFadeFinish;
		instance.running = true;
	}

	void Update()
	{
		if (!running) return;
		elapsed += Time.deltaTime;
		float t = duration > 0f ? (elapsed - delay) / duration : 1f;
		alpha = from + (to - from) * Mathf.Clamp(t, 0f, 1f);
		if (t < 1f) return;
		running = false;
		if (onFinish != null) onFinish();
	}
}
