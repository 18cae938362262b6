using UnityEngine;

public class Stage02 : MonoBehaviour {
	public float speed = -0.5f;
	
// Update is called once per frame
void Update () {
		
		// Mathf.Repeat keeps the offset in [0,1). For example, at 3 s with speed -0.5, -1.5
		// becomes 0.5.
		float y = Mathf.Repeat (Time.time * speed, 1);
		Vector2 offset = new Vector2 (0, y);
		// This writes to the shared material, so every renderer using it scrolls too.
		renderer.sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
}
