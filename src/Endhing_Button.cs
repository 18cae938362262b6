using UnityEngine;
/// <summary>
/// タイトルボタン
/// </summary>
public class Endhing_Button : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// The 120x30 button sits centred, 30 pixels below the middle of the screen. The score is
	/// cleared before returning to Title.
	/// </summary>
	void OnGUI(){
		if (GUI.Button (new Rect (Screen.width / 2 - 60, Screen.height / 2 + 30, 120, 30), "Title")) {
			Player.score = 0;
			Application.LoadLevel ("Title");
		}
	}
}
