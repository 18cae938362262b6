/*
 * Draws a Title button at the right edge that clears progress and score and returns to the title
 * scene.
 */
using UnityEngine;

public class Continue_T : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI () {
	
	
		 if(GUI.Button(new Rect(Screen.width - 60,Screen.height/2 + 30 ,60, 30),"Title")){
			Game_States.sinkou = 0;
			Player.score = 0;
			Application.LoadLevel("Title");
		}

		
	}
}
