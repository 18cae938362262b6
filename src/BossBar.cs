using UnityEngine;
public class BossBar: MonoBehaviour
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
		// Both values are floats, e.g. hp 250 of 500 fills half the bar.
		hpMeter.fillAmount = Boss01.hp / Boss01.max_hp;
	}
}
