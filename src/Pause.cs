/*
 * Draws a bottom-left Title button that zeroes the score and returns to the title scene.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI () {
		 if(GUI.Button(new Rect(0,Screen.height - 30,120f,30f),"Title")){
			Player.score = 0;
			Application.LoadLevel("Title");
		}
	}
}
