using UnityEngine;

public class HiscoreE : MonoBehaviour {
	UILabel label;
	int _Hiscore;
	// Use this for initialization
	void Start () {
		label = GameObject.Find("Hiscore").GetComponent<UILabel>();
		// Read once here, so a later change is not shown until the scene reloads.
		label.text = "HISCORE:" + ScoreLoad._HiscoreE.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
