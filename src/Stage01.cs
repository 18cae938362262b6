/*
 * Scrolls the shared material's main texture vertically, keeping the offset in [0, 1). With speed
 * -0.5, at 3 seconds the offset is 0.5.
 */
using UnityEngine;

public class Stage01 : MonoBehaviour
{
	public float speed = -0.5f;
	
	void Update ()
	{
		float y = Mathf.Repeat (Time.time * speed, 1);
		Vector2 offset = new Vector2 (0, y);
		renderer.sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
}
