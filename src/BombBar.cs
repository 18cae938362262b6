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
		// Dividing by 500f keeps the fraction, e.g. 250 gives 0.5.
		hpMeter.fillAmount = Player._Bomb / 500f;
	}
}
