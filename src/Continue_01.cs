/*
 * Shows Continue and Title buttons only while Game_States.sinkou is 8. Continue resets the boss
 * flag, Boss01's HP, the state and the score, then reloads Stage_01. Title resets only the state
 * and score, then loads Title.
 */
using UnityEngine;

public class Continue_01 : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnGUI ()
	{
		//コンティニューボタンを押したら
		if(Game_States.sinkou == 8)
		{
			if(GUI.Button(new Rect(Screen.width/2 - 60, Screen.height/2 - 15, 120, 30), "Continue" ))
			{
				// These are static fields, so they keep their values across the scene load unless
				// they are reset here.
				Emitter._boss_flag = 0;
				Boss01.max_hp = 500f;
				Boss01.hp = 500f;
				Game_States.sinkou = 0;	//状態をnormalにする
				Player.score = 0;
				Application.LoadLevel ("Stage_01");
			}
			if(GUI.Button(new Rect(Screen.width/2 - 60, Screen.height/2 + 30, 120, 30), "Title" ))
			{
				Game_States.sinkou = 0;	//状態をnormalにする
				Player.score = 0;
				Application.LoadLevel ("Title");
			}
		}
	}
}
