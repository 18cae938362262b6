/*
 * Shows STAGE CLEAR or GAME OVER on the attached UILabel when Game_States.sinkou is 7 or 8;
 * otherwise the label stays blank.
 */
using UnityEngine;

public class ClearLogo : MonoBehaviour {
	private UILabel ui;
	void Start () {
		ui = GetComponent<UILabel> ();
		ui.text = string.Empty;
	}
	
	void Update () {
		
		if (Game_States.sinkou == 7) {
			ui.text = "STAGE CLEAR";
		}
		
		if (Game_States.sinkou == 8) {
			ui.text = "GAME OVER";
		}
	}
}
