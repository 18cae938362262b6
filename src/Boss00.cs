/*
 * Runs a boss that paces left and right with a slow vertical sway, drops bullet00 on a frame
 * timer, and loses health to player bullets, bombs and slashes. Start sets sinkou to 2 and resets
 * the shared hp. Update skips movement while sinkou is 3. A kill adds the score and sets sinkou to
 * 5.
 */
using UnityEngine;

public class Boss00 : MonoBehaviour
{
	public GameObject bullet00;
	public GameObject bullet01;
	public GameObject wave00;
	public GameObject wave01;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;
	/// <summary>
	/// Static, so all Boss00 instances share one health value; Start overwrites it and max_hp with
	/// 1500.
	/// </summary>
	public static float hp = 2000;
	public static float max_hp = 2000;
	private int _jump_x;
	private int _jump_y;
	private int _bomb_Cnt;
	private int _score = 1000;
	public Vector3 vec = Vector3.zero;
	private float _cnt = 1;
	private float _cnt_0 = 0.01f;
	private float _vx = -0.01f;
	
	// Use this for initialization
	void Start ()
	{

		Game_States.sinkou = 2;
		Debug.Log(Game_States.sinkou.ToString());
		hp = 1500;
		max_hp = 1500;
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
		// The vertical step is -sin(_cnt)*0.02 and _cnt grows by 0.01 per frame, so at _cnt 1 the
		// step is about -0.0168.
		vec.y = -Mathf.Sin (_cnt) * 0.02f;
		_cnt += _cnt_0;
		if(_cnt == 1)
		{
			_cnt_0 *= -1;
		}
		if(_cnt == 0)
		{
			_cnt_0 *= -1;
		}
		//移動処理
				if (-5 >= transform.position.x)
				{
					_vx *= -1;
				}else
				if (5 <= transform.position.x)
				{
					_vx *= -1;
				}
				vec.x = _vx;
				transform.position += vec;

				//爆弾
				if (_bomb_Cnt >= 180)
				{
					_bomb_Cnt = 0;
					Instantiate (bullet00, transform.position, transform.rotation);
				}else
				{
					_bomb_Cnt++;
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
