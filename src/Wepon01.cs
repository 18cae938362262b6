using UnityEngine;

public class Wepon01 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		//剣を出したとき剣を隠す
		transform.localScale = new Vector3(0f, 0f, 0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		//剣を出したとき剣を隠す
		if(Player._Bomb_Create)
		{
			// Shown at triple scale only while the bomb flag is set.
			transform.localScale = new Vector3(3f, 3f, 3f);
		}
		else
		{
			transform.localScale = new Vector3 (0f , 0f , 0f);
		}
	}
}
