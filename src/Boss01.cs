/*
 * Runs a boss that circles a rectangle at 0.02 units per frame and spawns bullet00 and wave00 on
 * separate frame timers. Damage and kill handling match the first boss, but a kill is worth 4000
 * points. Start sets sinkou to 2, hp to 1500 and the first leftward step. Update skips movement
 * while sinkou is 3.
 */
using UnityEngine;

public class Boss01 : MonoBehaviour
{
	public GameObject bullet00;
	public GameObject bullet01;
	public GameObject wave00;
	public GameObject wave01;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	public static float hp = 2000;
	public static float max_hp = 2000;
	/// <summary>
	/// The edge the boss is travelling: 0 left, 1 up, 2 right, 3 down.
	/// </summary>
	private int Pattern;
	private int _bomb_Cnt;
	private int _wave_Cnt;
	private int _score = 4000;
	private Vector3 vec = Vector3.zero;
	
	// Use this for initialization
	void Start ()
	{
		Game_States.sinkou = 2;
		Debug.Log(Game_States.sinkou.ToString());
		hp = 1500;
		max_hp = 1500;
		vec.x = -0.02f;
		transform.Rotate(new Vector3(0, 180f, 0));
	}

	// Update is called once per frame
	void Update ()
	{
		if(Game_States.sinkou == 3)
		{
		}else
		{
			Move ();
		}
	}

	void Move()
	{
		//移動処理
		if(Pattern == 0)
		{
			if(transform.position.x <= -5)
			{
				vec.x = 0;
				vec.y = 0.02f;
				Pattern = 1;
			}
		}
		if(Pattern == 1)
		{
			if(transform.position.y >= 2)
			{
				vec.x = 0.02f;
				vec.y = 0;
				Pattern = 2;
			}
		}
		if(Pattern == 2)
		{
			if(transform.position.x >= 5)
			{
				vec.x = 0;
				vec.y = -0.02f;
				Pattern = 3;
			}
		}
		if(Pattern == 3)
		{
			if(transform.position.y <= 0)
			{
				vec.x = -0.02f;
				vec.y = 0;
				Pattern = 0;
			}
		}

		transform.position += vec;

		//爆弾
		if (_bomb_Cnt >= 360)
		{
			_bomb_Cnt = 0;
			Instantiate (bullet00, transform.position, transform.rotation);
		}else
		{
			_bomb_Cnt++;
		}
		if (_wave_Cnt >= 600)
		{
			_wave_Cnt = 0;
			Instantiate (wave00, transform.position, transform.rotation);
		}else
		{
			_wave_Cnt++;
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Killed already; Destroy waits for the end of the frame, so score it once.
		if(hp <= 0) return;
		if (col.gameObject.CompareTag ("Player_Bullet"))
		{
			Bullet b = col.GetComponent <Bullet>();
			Instantiate(effect00, transform.position, transform.rotation);
			hp -= b.Damege;
			Destroy(col.gameObject);
		}
		if(col.gameObject.CompareTag ("Bomb"))
		{
			Bigban b = col.GetComponent <Bigban> ();
			if(Bigban.Dec)
			{
				hp -= b.Damege;
			}
		}
		if (col.gameObject.CompareTag ("Player_Slash"))
		{
			Slash s = col.GetComponent <Slash>();
			Instantiate(effect01, transform.position, transform.rotation);
			Instantiate(effect02, transform.position, transform.rotation);
			hp -= s.Damege;
		}
		if(hp <= 0)
		{
			Destroy(this.gameObject);
			Instantiate(effect03, transform.position, transform.rotation);
			Player.score += _score;
			Game_States.sinkou = 5;
		}
	}
}
