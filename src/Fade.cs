/*
 * Starts a black CameraFade alpha fade when the scene loads.
 */
using UnityEngine;

public class Fade : MonoBehaviour {
	void Start () {
		CameraFade.StartAlphaFade( Color.black, true, 1f, 1f);
	}
	
	void Update () {
	
	}
}
