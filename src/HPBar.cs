using UnityEngine;

public class HPBar: MonoBehaviour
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

		// Dividing by 100f keeps the fraction, e.g. 40 HP gives 0.4.
		hpMeter.fillAmount = Player._HP / 100f;
	}
}
