/*
 * Draws the title menu with Unity's immediate-mode GUI and loads the scene for whichever button is
 * clicked. Pressing F1 in Update erases every saved PlayerPrefs key. GAME START fades to black
 * over one second and loads "Start" when the fade finishes. ENDLESS and TUTORIAL load their scenes
 * at once, and EXIT quits.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	private int _select;
	private CameraFade _camera = null;
	// Use this for initialization
	void Start () {
		
		_select = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown("f1")) {
      	Debug.Log("DELETE");
        PlayerPrefs.DeleteAll();
    	}
	}
	

	
	void OnGUI () {
	
		if(GUI.Button( new Rect(Screen.width / 2 - 200,Screen.height / 2 + 100, 200, 30),"GAME START")){
			
			// The scene load sits in the fade's completion callback, so "Start" opens only after
			// the one-second fade to black ends.
			CameraFade.StartAlphaFade(
						Color.black,
						false,
						1.0f,
						0f,
						() => {
							Application.LoadLevel("Start");
					});
			
		}
		
		
		
			
		if(GUI.Button( new Rect(Screen.width / 2 - 200,Screen.height / 2 + 150, 200, 30),"ENDLESS")){
			Application.LoadLevel("Endless");
		}
			
		if(GUI.Button( new Rect(Screen.width / 2,Screen.height / 2 + 100, 200, 30),"TUTORIAL")){
			Application.LoadLevel("Tutorial");
		}
		
		if(GUI.Button( new Rect(Screen.width / 2,Screen.height / 2 + 150, 200, 30),"EXIT")){
			Application.Quit();
		}
		
		if(GUI.Button( new Rect(0,Screen.height - 30, 90, 30),"START")){
			
			CameraFade.StartAlphaFade(
						Color.white,
						false,
						1.0f,
						0f,
						() => {
							Application.LoadLevel("Novel");
					});
		// This runs in the same click as the white fade above, so "Start" is requested straight
		// away.
		Application.LoadLevel("Start");
			
		}
	}
}
