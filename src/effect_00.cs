/*
 * Flash effect spun by a random 0–180° about x, stretched along x by 1.6 and flattened by 0.02 on
 * y each frame, and destroyed after half a second.
 */
using UnityEngine;

public class effect_00 : MonoBehaviour {
	
	private float x = 1.0f;
	private float y = 1.0f;
	
	void Start () {
		float rad = Random.value;
		transform.Rotate(new Vector3(180.0f * rad, 0, 0));
		Destroy (gameObject, 0.5f);
	}
	
	void Update () {
		x += 1.6f;
		y -= 0.02f;
		transform.localScale = new Vector3 (x, y, 1);
	}
}
