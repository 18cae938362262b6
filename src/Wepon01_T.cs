using UnityEngine;

public class Wepon01_T : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Hidden until the first bomb; shown at triple scale while it lasts.
		transform.localScale = new Vector3(0,0,0);
	}
	
	// Update is called once per frame
	void Update () {
		if (Player_T._Bomb_Create) {
			transform.localScale = new Vector3(3,3,3);
		} else {
			transform.localScale = new Vector3(0,0,0);
		}
	}
}
