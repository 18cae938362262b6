/*
 * When Game_States.sinkou reaches 8, shows Continue and Title buttons. Continue resets the boss
 * flag, boss HP, progress and score, then reloads Stage_02.
 */
using UnityEngine;

public class Continue_02 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI () {
		// Both buttons are drawn only in this state.
		if(Game_States.sinkou == 8){
			if(GUI.Button(new Rect(Screen.width/2 - 60 ,Screen.height/2 - 15 , 120f, 30f), "Continue")){
			Emitter._boss_flag = 0;
			Boss01.max_hp = 500f;
			Boss01.hp = 500f;
			Game_States.sinkou = 0;
			Player.score = 0;
			Application.LoadLevel("Stage_02");
			}
			if(GUI.Button(new Rect(Screen.width/2 - 60 ,Screen.height/2 + 30 , 120f, 30f), "Title")){
			Game_States.sinkou = 0;
			Player.score = 0;
			Application.LoadLevel("Title");
			}
		}
	}
}
