/*
 * Enemy that sways sideways on a sine wave while creeping along negative z, turns toward the
 * Player-tagged object found in Start, and fires bullet along its facing every 61 frames. Health
 * is forced to 50 in Start. The player reference is used every Update, so a Player-tagged object
 * must exist when Start runs.
 */
using UnityEngine;

public class Enemy_07 : MonoBehaviour {
	private GameObject _player;
	
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	
	public int hp = 30;
	public float cnt = 0;
	private int cnt1 = 0;
	private Vector3 vec = Vector3.zero;
	private float _cnt = 0.02f;
	public int _score = 100;
	
	void Start () {
		vec.z = -0.01f;
		hp = 50;
		_player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	void Update () {
		
		// _cnt grows by 0.01 per frame from 0.02, so the x offset swings between −0.05 and +0.05
		// with a period of about 2π / 0.01 ≈ 628 frames.
		vec.x = Mathf.Sin (_cnt) * 0.05f;
		_cnt += 0.01f;
		transform.position += vec;
		
		Vector3 targetDir = _player.transform.position - transform.position;
		transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.LookRotation(targetDir), 0.1f);
		
		// cnt1 starts at 0, so the first shot comes after 60 increments, on the 61st frame, then
		// every 61 frames.
		if (cnt1 >= 60) {
			Instantiate (bullet, transform.position, transform.rotation);
			cnt1 = 0;
		}else{
			cnt1 ++;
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
			Player.score += _score;
			Player._comb ++;
			Player._comb_cnt = 240.0f;
			// Default _score of 100 yields 100 + (int)(100 × 3.4) = 440.
			Player.score += (int)(_score * (1 + Player._comb_cnt / 100));
			Destroy (gameObject);
		}
	}
}
