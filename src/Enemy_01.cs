/*
 * Enemy that creeps 0.01 along negative z each frame and dies from tagged trigger contacts. Start
 * forces hp to 50 whatever the inspector holds. On death it pays _score twice: once flat, then
 * multiplied by the bonus after the Player._comb and Player._comb_cnt update.
 */
using UnityEngine;

public class Enemy_01 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	
	public int hp = 20;
	public float cnt = 0;
	private Quaternion tama_rotation;
	private Vector3 vec = Vector3.zero;
	public int _score = 50;
	
	void Start () {
		vec.z = -0.01f;
		hp = 50;
	}
	
	void Update () {
		transform.position += vec;
	}
	
	
	void OnTriggerEnter(Collider col){
		// Killed already; Destroy waits for the end of the frame, so score it once.
		if (hp <= 0) return;
		if (col.gameObject.CompareTag("Player_Bullet")) {
			Bullet bule = col.gameObject.GetComponent<Bullet>();
			Instantiate(effect00, transform.position, transform.rotation);
			hp -= bule.Damege;
			Destroy(col.gameObject);
			
		}
		
		if (col.gameObject.CompareTag("Bomb")) {
			Bigban bomb = col.gameObject.GetComponent<Bigban>();
			if(Bigban.Dec == true){
			hp -= bomb.Damege;
			}
		}
		
		if (col.gameObject.CompareTag("Player_Slash")) {
			Slash slash = col.gameObject.GetComponent<Slash>();
			Instantiate(effect01, transform.position, transform.rotation);
			Instantiate(effect02, transform.position, transform.rotation);
			hp -= slash.Damege;
			
		}
		
		
		if (hp <= 0) {
			Instantiate(effect03, transform.position, transform.rotation);
			// With the default 50 the total is 50 + (int)(50 × (1 + 240 / 100)) = 50 + 170 = 220.
			Player.score += _score;
			Player._comb ++;
			Player._comb_cnt = 240.0f;
			Player.score += (int)(_score * (1 + Player._comb_cnt / 100));
			Destroy (gameObject);
		}
	}
}
