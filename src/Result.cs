using UnityEngine;

public class Result : MonoBehaviour
{
	UILabel label;
	// Use this for initialization
	void Start ()
	{
		label = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While sinkou is 8, the label is rewritten every frame with the current score.
		if(Game_States.sinkou == 8)
		{
			label.text = "SCORE:" + Player.score.ToString();
		}
	}
}
