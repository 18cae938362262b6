/*
 * While the shared state is 7, shows a Next Stage button. It resets the boss flag, Boss01's HP and
 * the state to 0, then loads Stage_02; Player.score is left unchanged.
 */
using UnityEngine;

public class Result_01 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnGUI ()
	{
		//Nextstageを押したら
		if(Game_States.sinkou == 7)
		{
			if(GUI.Button(new Rect(Screen.width/2 - 60, Screen.height/2 - 15, 120, 30), "Next Stage" ))
			{
				Emitter._boss_flag = 0;
				Boss01.max_hp = 500f;
				Boss01.hp = 500f;
				Game_States.sinkou = 0;
				Application.LoadLevel ("Stage_02");
				Debug.Log("STAGE_02");
			}
		}
	}
}
