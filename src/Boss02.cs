/*
 * Runs a boss that drifts on sine and cosine offsets each frame, fires bullet00 and wave00 on
 * frame counters, and loses health from tagged trigger contacts. Start sets Game_States.sinkou to
 * 2 and overwrites the static hp and max_hp with 1500, so the 2000 initializers never reach play,
 * and every Boss02 shares that one static pool. Update halts all movement and firing while
 * Game_States.sinkou is 3. At zero health the boss adds 8000 to Player.score and sets
 * Game_States.sinkou to 5.
 */
using UnityEngine;

public class Boss02 : MonoBehaviour {
	public GameObject bullet00;
	public GameObject wave00;
	public GameObject wave01;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	
	public static float hp = 2000.0f;
	public static float max_hp = 2000.0f;
	private int _score = 8000;
	private float _cnt1 = 0;
	private int _bomb_Cnt = 0;
	private int _wave_Cnt = 0;
	public Vector3 vec = Vector3.zero;
	private float _cnt = 0.5f;
	private float _cnt_0 = 0.1f;
	private float _cnt_1 = 0.01f;
	private float _vx = -0.01f;
	void Start(){
		Game_States.sinkou = 2;
		Debug.Log(Game_States.sinkou.ToString());
		hp = 1500.0f;
		max_hp = 1500.0f;
		// Half-turn about the vertical axis; bullet00 and wave00 are spawned with this rotation.
		this.transform.Rotate(new Vector3(0, 180.0f, 0));
	}
	
	void Update () {
		if (Game_States.sinkou == 3){
		} else {
			Move ();
		}
	}
	
	void Move(){
		vec.y = -Mathf.Sin (_cnt) * 0.01f;
		_cnt += _cnt_0;
		
		if (_cnt == 1) {
			_cnt_0 *= -1;
		}
		if (_cnt == 0) {
			_cnt_0 *= -1;
		}
		
		vec.x = -Mathf.Cos (_cnt1) * 0.02f;
		_cnt1 += _cnt_1;
		
		if (_cnt1 == 1) {
			_cnt_1 *= -1;
		}
		if (_cnt1 == 0) {
			_cnt_1 *= -1;
		}
		
		transform.position += vec;
		
		// Fires every 361 Move calls: the counter climbs from 0 to 360, fires on reaching 360,
		// then restarts at 0; the wave counter below does the same with a period of 601.
		if(_bomb_Cnt >= 360){
			_bomb_Cnt = 0;
			Instantiate (bullet00, transform.position, transform.rotation);
		}else{
			_bomb_Cnt ++;
		}
		
		if(_wave_Cnt >= 600){
			_wave_Cnt = 0;
			Instantiate(wave00 , transform.position, transform.rotation);
		}else{
			_wave_Cnt ++;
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
			Destroy (gameObject);
			Instantiate(effect03, transform.position, transform.rotation);
			Player.score += _score;
			Game_States.sinkou = 5;
		}
	}
}
