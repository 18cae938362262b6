/*
 * Stationary enemy that loses health from trigger contacts: player bullets, which it also
 * destroys, bombs only while the static Bigban.Dec is true, and slashes, which also play Sound01.
 * At zero or below it spawns effect03, adds a flat 50 to Player.score, increments Player._comb,
 * sets Player._comb_cnt to 240, plays Sound02 and destroys itself.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	
	public int hp = 100;
	public float cnt = 0;
	private Quaternion tama_rotation;
	private int _score = 50;
	
	public AudioClip Sound01;
	public AudioClip Sound02;
	public AudioClip Sound03;
	
	void Start () {
		tama_rotation.eulerAngles = new Vector3 (0, 180.0f, 0);
	}
	
	void Update () {

	}
	
	
	void OnTriggerEnter(Collider col){
		// Killed already; Destroy waits for the end of the frame, so score it once.
		if (hp <= 0) return;
		// A contact object carries one tag, so at most one of the three damage branches runs per
		// call.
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
			
			audio.PlayOneShot(Sound01);
			
		}
		
		
		if (hp <= 0) {
			Instantiate(effect03, transform.position, transform.rotation);
			Player.score += _score;
			Player._comb ++;
			Player._comb_cnt = 240.0f;
			
			audio.PlayOneShot(Sound02);
			
			Destroy (gameObject);
		}
	}
}
