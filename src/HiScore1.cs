using UnityEngine;

public class HiScore1 : MonoBehaviour
{
	UILabel label;
	int _score;
	int _temp;


	// Use this for initialization
	void Start () 
	{
		// Looks up the object named "Label", so that name must exist in the scene.
		label = GameObject.Find("Label").GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The label updates only while sinkou is 8.
		if(Game_States.sinkou == 8)
		{
			label.text = "SCORE:" + Player.score.ToString();
		}
	}
	public void AddScore(int s)
	{
		_score += s;
	}
}
