/*
 * Drives the player from the mouse, and only outside dialogue stages 0, 2, 5 and 8. Move clamps
 * the cursor, converts it to world space, eases toward it while the right button is held, faces
 * it, fires bullets, and starts a bomb on a double click or a slash on a scroll. It then refills
 * the gauges each frame. The static gauges and the bomb flag are read by the gauge and weapon
 * display scripts.
 */
using UnityEngine;

public class Player_T : MonoBehaviour {
	public static int _HP = 100;
	public static int _Bomb = 500;
	public static int _Slash = 300;
	public static int _Slash_ID = 255;
	
	private Vector3 m_Pos;
	private Vector3 m_Cur;
	private Vector3 m_Vec;
	public float pos_z = 5;
	
	public Transform target;
	public GameObject bullet;
	public GameObject bomb;
	public GameObject slash;
	public GameObject slash_2;

	public float shot_time = 5;
	
	public AudioClip Sound01;
	public AudioClip Sound02;
	public AudioClip Sound03;
	
	public int doubleclick_flag;
	public float doubleclick_cnt = 20;
	
	public Vector3 rot;
	
	public static int score;
	
	public static bool _Bomb_Create;
	
	public int sinkou;
	Animator anim;
	AudioSource audioSource;

	// Use this for initialization
	void Start () {
		m_Pos = new Vector3 (0, 0, 0);
		m_Cur = new Vector3 (0, 0, 0);
		m_Vec = new Vector3 (0, 0, 0);
		
		rot = new Vector3(0,180,0);
		
		_HP = 100;
		_Bomb = 500;
		_Slash = 300;
		_Slash_ID = 255;
		Game_States.sinkou = 0;
		score = 0;

		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if ((Game_States_T.sinkou == 0) || (Game_States_T.sinkou == 2) || (Game_States_T.sinkou == 5) || (Game_States_T.sinkou == 8)) {
			
		} else {
			Move ();
		}

		sinkou = Game_States_T.sinkou;
	}
	
	int Move ()
	{
		Vector3 pos = Input.mousePosition;
		// Keeps the cursor at least 16 px from the side edges and 32 px from the top and bottom
		// edges.
		if (pos.x <= 16) {
			pos.x = 16;
		}
		if (pos.x >= Screen.width - 16) {
			pos.x = Screen.width - 16;
		}
		
		if (pos.y <= 32) {
			pos.y = 32;
		}
		if (pos.y >= Screen.height - 32) {
			pos.y = Screen.height - 32;
		}
		pos.z = pos_z;

		m_Cur = GameObject.Find ("Main Camera").camera.ScreenToWorldPoint (pos);
		
		if (Input.GetMouseButton (1)) {
			if (!(m_Cur.x == m_Pos.x && m_Cur.y == m_Pos.y)) {
				// Each frame covers a tenth of the remaining distance. From 2 units away it moves
				// 0.2, then 0.18, and so on, easing in without overshooting.
				m_Vec.x = (m_Cur.x - m_Pos.x) / 10;
				m_Vec.y = (m_Cur.y - m_Pos.y) / 10;
				m_Pos.x = m_Pos.x + m_Vec.x;
				m_Pos.y = m_Pos.y + m_Vec.y;
				m_Pos.z = m_Cur.z;
				transform.position = m_Pos;
			}
		}
		
		m_Cur.z = 5;
		rot = m_Cur - m_Pos;
		transform.LookAt (transform.position + rot); // プレイヤーを進行方向へ

		// A bomb needs the full 500 gauge. Since the gauge refills by 1 per Move frame, the next
		// bomb is ready 500 frames later.
		if (Double_Click () && Player_T._Bomb == 500) {
			_Bomb_Create = true;
			anim.SetBool ("Bomb",true);
			_Bomb = 0;
		}
		
		if (Input.GetMouseButton (0)) {
			// While the button is held, shot_time counts down from 5 to 0, so a bullet fires every
			// sixth frame and the first shot is delayed.
			if (shot_time == 0) {
				Instantiate (bullet, transform.position, transform.rotation);
				shot_time = 5;
				audio.PlayOneShot(Sound01);
			} else {
				shot_time--;
			}
		}
		Slash_shot ();
		if (_Bomb >= 500) {
			_Bomb = 500;
		} else {
			_Bomb++;
		}
		if (_Slash >= 300) {
			_Slash = 300;
		} else {
			_Slash++;
		}
		return 0;
	}
	
	/// <summary>
	/// A first click arms a 20-frame window. A second click while it is armed returns true and
	/// disarms it. When the countdown reaches 0, the window closes.
	/// </summary>
	bool Double_Click ()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (doubleclick_cnt >= 0 && doubleclick_flag == 1) {
				doubleclick_cnt = 5;
				doubleclick_flag = 0;
				return true;
			} else {
				doubleclick_cnt = 20;
				doubleclick_flag = 1;
			}
		}
		if (doubleclick_cnt != 0) {
			doubleclick_cnt--;
		} else {
			doubleclick_cnt = 20;
			doubleclick_flag = 0;
		}
		return false;
	}
	
	bool Slash_shot ()
	{
		float wheel = Input.GetAxis ("Mouse ScrollWheel");
		// Scroll up spawns slash and scroll down spawns slash_2, with a ±0.1 dead zone. Both need
		// the full 300 gauge, so only one fires per frame.
		if (wheel >= 0.1f && _Slash == 300) {
			Instantiate (slash, transform.position, transform.rotation);
			_Slash = 0;
			anim.SetInteger("Slash",0);
			_Slash_ID = 0;
			audio.PlayOneShot(Sound02);
		}
		if (wheel <= -0.1f && _Slash == 300) {
			Instantiate (slash_2, transform.position, transform.rotation);
			_Slash = 0;
			anim.SetInteger("Slash",1);
			_Slash_ID = 1;
			audio.PlayOneShot(Sound02);
		}
		return true;
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.CompareTag ("Enemy_Bullet")) {
			Destroy (col.gameObject);
		}
		// Death is checked only when a trigger is entered.
		if (_HP <= 0) {
			Destroy (this.gameObject);
		}
	}
	
	void Action ()
	{
		Instantiate (bomb, transform.position, transform.rotation);
	}
	
	public int Return_Score() {
		return score;
	}
	
	public int Return_HP ()
	{
		return _HP;
	}
	
	void Bomb_Finsh() {
		anim.SetBool ("Bomb", false);
		_Bomb_Create = false;
	}
	
	void Slash_End() {
		// 255 is the same no-slash value that Start sets.
		anim.SetInteger ("Slash",255);
		_Slash_ID = 255;
	}
	
	void Bomb_Create() {
		audio.PlayOneShot(Sound03);
		Instantiate(bomb, transform.position, transform.rotation);
	}

	void Click_Button00() {
	}
}
