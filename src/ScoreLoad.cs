using UnityEngine;

/// <summary>
/// Loads the saved high scores into statics that Result_02 compares against.
/// </summary>
public class ScoreLoad : MonoBehaviour {
	public static int _HiscoreE;
	public static int _Hiscore = 0;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key is missing, so a fresh install starts at 0.
		_Hiscore = PlayerPrefs.GetInt("HiScore");
		_HiscoreE = PlayerPrefs.GetInt("HiScoreE");
			Debug.Log(_Hiscore.ToString());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
