using UnityEngine;

public class Wepon00 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		//剣を出したとき剣を隠す
		if(!Player._Bomb_Create)
		{
			// Hidden at zero scale while the bomb flag is set; Wepon01 does the opposite.
			transform.localScale = new Vector3(1f, 1f, 1f);
		}
		else
		{
			transform.localScale = new Vector3(0f, 0f, 0f);
		}
	}
}
