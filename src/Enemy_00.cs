/*
 * Stationary enemy with 10 health that takes damage from tagged trigger contacts and, on death,
 * increments Player._comb and adds a multiplied score. Bombs hurt it only while Bigban.Dec is
 * true; player bullets are destroyed on contact.
 */
using UnityEngine;

public class Enemy_00 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	
	public int hp = 10;
	public float cnt = 0;
	private Quaternion tama_rotation;
	public int _score = 50;
	
	void Start () {
		tama_rotation.eulerAngles = new Vector3 (0, 180.0f, 0);
	}
	
	void Update () {
		// cnt cycles 0 to 20 and wraps, so it resets every 21 frames.
		if (cnt >= 20) {
			cnt = 0;
		}else{
			cnt ++;
		}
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
			Player._comb ++;
			Player._comb_cnt = 240.0f;
			// Player._comb_cnt was just set to 240, so the factor is always 1 + 2.4: with the
			// default _score of 50, (int)(50 × 3.4) adds 170.
			Player.score += (int)(_score * (1 + Player._comb_cnt / 100));
			Destroy (gameObject);
		}
	}
}
