using UnityEngine;

public class index : MonoBehaviour
{
	public static int Novel = 0;

	// Use this for initialization
	void Start () {
		// Keeps this object and the static Novel value across scene loads.
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void Awake(){
	
	}
	
	void SetKey(){
		// These keys differ from "HiScore", which ScoreLoad reads.
		PlayerPrefs.SetInt("Init",1);
		PlayerPrefs.SetInt("BestScore",0);
	}
	
}
