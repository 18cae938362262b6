using UnityEngine;

public class SlashBar: MonoBehaviour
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
		// Dividing by 300f keeps the fraction, e.g. 150 gives 0.5.
		hpMeter.fillAmount = Player._Slash / 300f;
	}
}
