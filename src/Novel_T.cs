using UnityEngine;

public class Novel_T : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this object when each message ends, at stages 3, 6 and 9.
		if(Game_States_T.sinkou == 3){
			Destroy(this.gameObject);
		}
		if(Game_States_T.sinkou == 6){
			Destroy(this.gameObject);
		}
		if(Game_States_T.sinkou == 9){
			Destroy(this.gameObject);
		}
	}
}
