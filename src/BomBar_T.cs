using UnityEngine;

public class BomBar_T : MonoBehaviour {
	protected UISprite hpMeter;
	// Use this for initialization
	void Start () {
		hpMeter = GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// 500f forces float division. For example, 250 bombs gives half a bar.
		hpMeter.fillAmount = Player_T._Bomb / 500f;
	}
}
