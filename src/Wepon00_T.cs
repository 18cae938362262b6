using UnityEngine;

public class Wepon00_T : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaling to zero hides this weapon while the bomb is active.
		if (!Player_T._Bomb_Create) {
			transform.localScale = new Vector3(1,1,1);
		} else {
			transform.localScale = new Vector3(0,0,0);
		}
	}
}
