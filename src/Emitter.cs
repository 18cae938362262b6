using UnityEngine;
using System.Collections;

public class Emitter : MonoBehaviour {
	/// <summary>
	/// Static, so only one boss spawns per run until a stage's start or a result screen resets it to 0.
	/// </summary>
	public static int _boss_flag = 0;
	
	private GameObject label;
	public GameObject boss;
	public GameObject[] waves;
	private int currentWave;
	
/// <summary>
/// Spawns waves in order, waiting until each wave has no children left, then spawns the boss once.
/// </summary>
IEnumerator Start () {
  // With no waves, nothing spawns, not even the boss.
  if (this.waves.Length == 0) yield break;

  for (; ; ) {
    GameObject wave = (GameObject)Instantiate(waves[currentWave], transform.position,Quaternion.identity); 
	
    wave.transform.parent = this.transform;
    // Children are the enemies; they detach only by being destroyed.
    while (wave.transform.childCount != 0) {
      yield return new WaitForEndOfFrame();
    }
      Destroy(wave);
      // Pre-increment moves to the next wave; past the last one it ends the loop.
      if (this.waves.Length <= ++this.currentWave) {
		  if (_boss_flag == 0){
			   _boss_flag = 1;
			  Instantiate(boss, transform.position, Quaternion.identity);
		  }
		yield break;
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
