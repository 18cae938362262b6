/*
 * Draws a centred Start button. Pressing it sets Game_States.sinkou to 1 and destroys this object,
 * so the button is pressed once.
 */
using UnityEngine;

public class Start_Pop : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnGUI ()
	{
		if(GUI.Button(new Rect(Screen.width/2 - 50, Screen.height/2, 100, 30), "Start" ))
		{
			Game_States.sinkou = 1;
			Destroy(gameObject);
		}
	}
}
