/*
 * Shows a Title button in sinkou state 8. A click stores a higher HiScoreE, resets the state and
 * score, and loads the Title scene.
 */
using UnityEngine;

public class Endless_Score : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI(){
		
		Debug.Log(ScoreLoad._HiscoreE.ToString());
		
		if(Game_States.sinkou == 8)
		{
			if (GUI.Button (new Rect (Screen.width / 2 - 60, Screen.height / 2 + 30, 120, 30), "Title")) {
				Debug.Log("kousin");
				if(Player.score > ScoreLoad._HiscoreE)
				{
					PlayerPrefs.SetInt("HiScoreE", Player.score);
					Debug.Log("kousin");
				}
				Game_States.sinkou = 0;
				Player.score = 0;
				Application.LoadLevel ("Title");
			}
		}
	}
}
