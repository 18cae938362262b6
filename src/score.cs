using UnityEngine;

public class score : MonoBehaviour
{
	UILabel label;
	private int _score = 0;
	private int _temp = 0;
	// Use this for initialization
	void Start ()
	{
		label = GameObject.Find("Score").GetComponent<UILabel>();
		label.text = "SCORE:" + Player.score.ToString();
	}
	// Update is called once per frame
	void Update()
	{
		// The label always shows the static Player.score, refreshed every frame.
		label.text = "SCORE:" + Player.score.ToString();
	}
	
	public void AddScore(int s)
	{
		_score += s;
	}
}
