/*
 * While Game_States.sinkou is 7, shows a Next Stage button that clears Emitter._boss_flag, sets
 * Boss01 health to 500, zeroes sinkou and loads Stage_01; Player.score carries over.
 */
using UnityEngine;

public class Result00 : MonoBehaviour {
	void Start () {
	}
	
	void OnGUI() {

		if (Game_States.sinkou == 7) {
			if (GUI.Button(new Rect (Screen.width / 2 - 60, Screen.height / 2 - 15, 120, 30), "Next Stage")) {
			Emitter._boss_flag = 0;
			Boss01.max_hp = 500;
			Boss01.hp = 500;
			Game_States.sinkou = 0;
			Application.LoadLevel("Stage_01");
		}
	}
}
}
