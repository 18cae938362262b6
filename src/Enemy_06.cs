/*
 * Enemy that advances, pauses, then speeds off along negative z on a frame schedule, turning
 * toward the Player-tagged object and firing bullet along its facing on a timer. Start looks up
 * the player once, and Update uses that reference every frame, so an object tagged Player must
 * exist when Start runs. Trigger damage and scoring follow the same rules as the other enemies,
 * with 50 health and a default _score of 100.
 */
using UnityEngine;

public class Enemy_06 : MonoBehaviour {
	private GameObject _player;
	
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	
	public int hp = 20;
	public float cnt = 0;
	private Quaternion tama_rotation;
	private int _cnt;
	private int _bullet_Cnt = 140;
	private Vector3 vec = Vector3.zero;
	public int _score = 100;
	
	void Start () {
		vec.z = -0.02f;
		hp = 50;
		_player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	void Update () {
		
		// Phases by frame count: frames 0 to 139 move at −0.02, frames 140 to 300 hold still, and
		// from frame 301 it moves at −0.04; _cnt increments after the checks.
		if (140 <= _cnt && _cnt <= 300) {
			vec.z = 0;
		}
		
		if (301 <= _cnt) {
			vec.z = -0.04f;
		}
		_cnt ++;
		transform.position += vec;
		
		Vector3 targetDir = _player.transform.position - transform.position;
		// Each frame closes 10% of the remaining angle to the player, so the turn eases in rather
		// than snapping.
		transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.LookRotation(targetDir), 0.1f);
		
		
		// _bullet_Cnt starts at 140, so it fires on the first frame and then every 141 frames.
		if (_bullet_Cnt >= 140) {
			Instantiate(bullet, transform.position, transform.rotation);
			_bullet_Cnt = 0;
		}else{
			_bullet_Cnt ++;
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
			// With _score 100 a kill adds 100 + 340 = 440.
			Player.score += (int)(_score * (1 + Player._comb_cnt / 100));
			Destroy (gameObject);
		}
	}
}
