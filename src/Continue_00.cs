/*
 * While Game_States.sinkou is 8, draws two centred buttons: Continue clears Emitter._boss_flag,
 * sets Boss01 health to 500, zeroes sinkou and score and reloads Stage_00; Title zeroes score and
 * sinkou and loads Title.
 */
using UnityEngine;

public class Continue_00 : MonoBehaviour {
	
	void Start () {
	}
	
	void OnGUI(){
		if( Game_States.sinkou == 8 ){
		
		if(GUI.Button(new Rect(Screen.width / 2 - 60, Screen.height / 2 - 15, 120, 30), "Continue")){
			Emitter._boss_flag = 0;
			Boss01.max_hp = 500;
			Boss01.hp = 500;
			Game_States.sinkou = 0;
			Player.score = 0;
			Application.LoadLevel ("Stage_00");
		}
		if(GUI.Button(new Rect(Screen.width / 2 - 60, Screen.height / 2 + 30, 120, 30), "Title")){
			Player.score = 0;
			Game_States.sinkou = 0;
			Application.LoadLevel ("Title");
		}
	}
	}
}
