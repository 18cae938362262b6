/*
 * Instantiates the wave prefabs one at a time as children of this object and waits until each wave
 * has no children left. It then destroys that wave and starts the next, wrapping to the first
 * after the last.
 */
using UnityEngine;
using System.Collections;

public class Emitter_T : MonoBehaviour {
	
	public GameObject[] waves;
	private int currentWave = 0;
	private GameObject label = null;
	/// <summary>
	/// Static, so every instance and every caller shares one value.
	/// </summary>
	public static int _boss_flag = 0;
	
	
	
	// Use this for initialization
	IEnumerator Start () { 
		if (waves.Length == 0) yield break;
		while(true) {
			GameObject wave = (GameObject)Instantiate(waves[currentWave], transform.position, Quaternion.identity);
			wave.transform.parent = transform;
			// Checks once per frame until every child object of the wave has gone.
			while (wave.transform.childCount != 0) {
				yield return new WaitForEndOfFrame();
			}
			Destroy(wave);
			// Proceed to next wave in the set (and do looping)
			if (++currentWave >= waves.Length) {
				currentWave = 0;
			}
		}
	}
	
	public int Return_Boss_Flag(){
		return _boss_flag;
	}
	
	public void Get_Boss_Flag(int s){
		_boss_flag = s;
	}	
}
