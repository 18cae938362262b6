/*
 * Spawns one delete_Area at this object's pose when the shared state reaches 3, and again when it
 * reaches 6. The set flag makes each spawn happen once.
 */
using UnityEngine;

public class Delete_Bullet : MonoBehaviour
{
	public GameObject delete_Area;
	public int sinkou;
	public bool set = true;
	// Use this for initialization
	void Start ()
	{
		set = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		sinkou = Game_States.sinkou;
		Debug.Log("ABC");
		// Without the set latch, an area would be instantiated every frame while the state stays
		// at 3. States 4 and 7 re-arm the latch.
		if(Game_States.sinkou == 3 && set)
		{
			Instantiate(delete_Area, transform.position, transform.rotation);
			set = false;
		}
		if(Game_States.sinkou == 4)
		{
			set = true;
		}
		
		if(Game_States.sinkou == 6 && set)
		{
			Instantiate(delete_Area, transform.position, transform.rotation);
			set = false;
			Debug.Log("ABC");
		}
		if(Game_States.sinkou == 7)
		{
			set = true;
		}
	}
}
