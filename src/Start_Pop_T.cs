/*
 * Shows a centred Start button that sets stage 1, which starts the first dialogue, then removes
 * itself.
 */
using UnityEngine;

public class Start_Pop_T : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnGUI () {
		if(GUI.Button(new Rect(Screen.width/2 - 50, Screen.height/2, 100, 30), "Start")){
			Game_States_T.sinkou = 1;
			Destroy(this.gameObject);
		}
	}
}
