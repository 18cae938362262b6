using UnityEngine;

public class Hiscore : MonoBehaviour
{
 
	UILabel label;
	private int _Hiscore = 0;
 
	// Use this for initialization
	void Start ()
	{
		label = GameObject.Find("Hiscore").GetComponent<UILabel>();
		// Read once at Start; later changes to the high score are not shown.
		label.text = "HISCORE:" + ScoreLoad._Hiscore.ToString();
	}

	// Update is called once per frame
	void Update()
	{
	}
}
