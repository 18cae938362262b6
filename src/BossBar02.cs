using UnityEngine;

public class BossBar02 : MonoBehaviour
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
		// Fill is the boss hp fraction, e.g. 125 / 500 gives 0.25.
		hpMeter.fillAmount = Boss02.hp / Boss02.max_hp;
	}
}
