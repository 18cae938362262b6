using UnityEngine;

public class BossGauge : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
		// The boss gauge removes itself once Emitter._boss_flag reaches 4.
		if(Emitter._boss_flag == 4)
		{
			Destroy(gameObject);
		}
	}
}
