using UnityEngine;

public class BombBar: MonoBehaviour
{
	protected UISprite hpMeter;
 
	// Use this for initialization
	void Start()
	{
		hpMeter = GetComponent<UISprite>();
	}
 
	// Update is called once per frame
	void Update()
	{
		float _HP00 = Player._Bomb;

		// The float local keeps the division fractional, e.g. 250 / 500 = 0.5.
		hpMeter.fillAmount = _HP00 / 500;
	}
}
