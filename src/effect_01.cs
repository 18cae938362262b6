/*
 * Flash effect spun by a random 0–180° about x, narrowed by 0.1 on x and stretched by 0.5 on y
 * each frame, and destroyed after 0.3 seconds.
 */
using UnityEngine;

public class effect_01 : MonoBehaviour {
	
	private float x = 1.0f;
	private float y = 1.0f;
	
	void Start () {
		float rad = Random.value;
		transform.Rotate(new Vector3(180.0f * rad, 0, 0));
		Destroy (gameObject, 0.3f);
	}
	
	void Update () {
		x -= 0.1f;
		y += 0.5f;
		transform.localScale = new Vector3 (x, y, 1);
	}
}
