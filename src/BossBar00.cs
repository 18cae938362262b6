using UnityEngine;

public class BossBar00: MonoBehaviour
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
		// Fill is the boss hp fraction; the statics are shared with the result buttons.
		hpMeter.fillAmount = Boss00.hp / Boss00.max_hp;
	}
}
