using UnityEngine;

public class Slash_Bar_T : MonoBehaviour {
	
	protected UISprite hpMeter;

	// Use this for initialization
	void Start () {
		hpMeter = GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// Float divisor keeps fractions; 150 of 300 fills half the bar.
		hpMeter.fillAmount = Player_T._Slash/300.0f;
	}
}
