/*
 * When Game_States.sinkou is 7, shows a GameClear button. Clicking it saves the score as HiScore
 * if it is at least the loaded record, resets boss and progress state, and loads End.
 */
using UnityEngine;

public class Result_02 : MonoBehaviour {
	public int score = 0;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI () {
		if(Game_States.sinkou == 7){
		if(GUI.Button(new Rect(Screen.width/2 - 60 ,Screen.height/2 - 15 , 120f, 30f), "GameClear")){
			// If the score ties the record, the same value is written again.
			if(Player.score >= ScoreLoad._Hiscore){
            		PlayerPrefs.SetInt("HiScore",Player.score);
					}
			
			Emitter._boss_flag = 0;
			Boss01.max_hp = 500f;
			Boss01.hp = 500f;
			Game_States.sinkou = 0;
			Application.LoadLevel("End");
		}
		
		}
	}
}
