using UnityEngine;

public class Trail : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		//剣を出して移動したときに左に移動する
		if(Player._Slash_ID != 255 )
		{
			// Shift the trail while a slash plays, since _Slash_ID is 255 only when none does.
			transform.localPosition = new Vector3(0, -0.2f, 1.2f);
		}
		else
		{
			transform.localPosition = new Vector3(0, 0, 0);
		}
	}
}
