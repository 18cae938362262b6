/*
 * Provides MyButtonClick, which only writes a debug log line.
 */
using UnityEngine;

public class UIEvent : MonoBehaviour
{

	public void MyButtonClick()
	{
		Debug.Log("Button Pushed!");
	}
}
