/*
 * Drives the player each frame unless the shared state is 0, 3, 6 or 8, or a hit stun is counting
 * down. While it runs, it eases toward the mouse when the right button is held and turns to face
 * the cursor. It fires bullets while the left button is held, bombs on a double click with a full
 * gauge, and slashes on scroll with a full gauge. HP, gauges, score and combo are static fields
 * read by the HUD bars and other scripts, and Start resets most of them for each scene.
 * Bomb_Finsh, Slash_End and DamegeEnd clear the animator flags that Move and OnTriggerEnter set.
 */
using UnityEngine;
[ RequireComponent(typeof(AudioSource)) ]
public class Player : MonoBehaviour
{

	Vector3 m_Pos;          //初期位置
	public Vector3 m_Cur;    //現在位置
	Vector3 m_Vec;          //移動ベクトル
	public float pos_z = 5f;
	public Transform target; //ターゲットの情報
	public GameObject bullet;
	public GameObject bomb;
	public GameObject slash;
	public GameObject slash_2;
	public float shot_time = 5f;
	//射撃の音
	public AudioClip Sound01;
	//剣撃の音
	public AudioClip Sound02;
	//ボムの音
	public AudioClip Sound03;
	//クリック音
	public AudioClip Sound04;
	public GameObject _computer;
	public GameObject _text;
	public int doubleclick_flag; //ダブルクリックフラグ
	/// <summary>
	/// Frames left in which a second click still counts as a double click.
	/// </summary>
	public float doubleclick_cnt = 20f; //ダブルクリックカウント
	public Vector3 rot;
	/// <summary>
	/// HPBar shows this as _HP / 100, so 100 is a full bar.
	/// </summary>
	public static int _HP = 100;	//HP
	public static int score;
	/// <summary>
	/// Refills by one per Move frame up to 500, so an empty gauge takes 500 running frames to fill.
	/// </summary>
	public static int _Bomb = 500;   //ボム用ゲージ
	public static int _Slash = 300;  //斬撃用ゲージ
	/// <summary>
	/// 255 means no slash; 0 and 1 mark the two slash kinds. Trail reads this value.
	/// </summary>
	public static int _Slash_ID = 255;
	public static bool _Bomb_Create = false; //ボム生成フラグ
	public static bool _Damege = false; //ダメージフラグ
	public static int _comb = 0; //コンボ
	public static float _comb_cnt = 0f; //コンボ時間
	public int sinkou;	//進行状況

	/// <summary>
	/// Stun frames set on a hit. Update skips Move while this is above zero.
	/// </summary>
	private int _damege_cnt = 0;	//ダメージ処理用カウンター
	private Animator anim; //アニメータを取得するための変数
	private AudioSource audioSource;//サウンドコンポーネントを入れる変数

	// Use this for initialization
	void Start()
	{
		m_Pos = new Vector3(0f, 0f, 0f);
		m_Cur = new Vector3(0f, 0f, 0f);
		m_Vec = new Vector3(0f, 0f, 0f);
		rot = new Vector3(0f, 180f, 0f);
		_HP = 100;
		_Bomb = 500;
		_Slash = 300;
		_Slash_ID = 255;
		Game_States.sinkou = 0;
		_Bomb_Create = false;
		_Damege = false;
		_comb = 0;
		_comb_cnt = 0;
		anim = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update()
	{
		Debug.Log(Game_States.sinkou.ToString());
		// In these states Move is skipped: no movement, shots or gauge refill. The stun counter
		// still counts down and the HP check still runs.
		if(Game_States.sinkou == 0 ||
		   Game_States.sinkou == 3 ||
		   Game_States.sinkou == 6 ||
		   Game_States.sinkou == 8 ||
		   _damege_cnt > 0)
		{
			if(_damege_cnt != 0)
			{_damege_cnt--;}
			if(_HP <= 0)
			{
				Game_States.sinkou = 8;
				anim.SetBool("GameOver" , true);
			}
		}
		else
		{
			Move();
		}
		sinkou = Game_States.sinkou;
	}

	private int Move()
	{
		
		//スクリーン上でのマウスの座標を取得
		Vector3 MousePos = Input.mousePosition;

		// Keeps the cursor 16 px from the sides and 32 px from the top and bottom. For example, x
		// 5 becomes 16.
		if(MousePos.x <= 16f)
		{
			MousePos.x = 16f;
		}
		if(MousePos.x >= Screen.width - 16)
		{
			MousePos.x = Screen.width - 16;
		}
		if(MousePos.y <= 32f)
		{
			MousePos.y = 32f;
		}
		if(MousePos.y >= Screen.height - 32)
		{
			MousePos.y = Screen.height - 32;
		}
		//ワールド座標の奥行の確定（カメラからオブジェクトまでの距離）
		MousePos.z = pos_z;
		//マウスのスクリーン座標をワールド座標に変換
		m_Cur = GameObject.Find ("Main Camera").camera.ScreenToWorldPoint( MousePos );


		if (Input.GetMouseButton(1))
		{	//移動の終了
			if( m_Cur.x != m_Pos.x  || m_Cur.y != m_Pos.y )
			{
				//オブジェクトの移動速度、方向の調整
				m_Vec.x = (m_Cur.x - m_Pos.x) / 10f ;
				// Closes a tenth of the remaining gap each frame. A gap of 10 gives steps of 1,
				// then 0.9, and so on, so the player eases in rather than snapping.
				m_Vec.y = (m_Cur.y - m_Pos.y) / 10f ;
				//オブジェクトに移動量を加える
				m_Pos += m_Vec;
				//モーションごとの座標のずれを修正
				m_Pos.z = m_Cur.z;
				//オブジェクトに座標を代入する
				transform.position = m_Pos;
			}
		}
		// m_Pos only changes while the right button is held, so the facing direction is measured
		// from the last eased position.
		m_Cur.z = 5;
		rot = m_Cur - m_Pos;
		transform.LookAt(transform.position + rot); 
		// Double_Click runs first in this condition, so its counter advances every frame even when
		// the gauge is not full.
		if(Double_Click() && _Bomb == 500)
		{
			_Bomb_Create = true;
			anim.SetBool("Bomb" , true);
			_Bomb = 0;
			
		}
		//弾
		if(Input.GetMouseButton(0))
		{
			// The counter drops by one per held frame and fires at 0, then resets to 5. That gives
			// one bullet every sixth frame while held.
			if(shot_time == 0f)
			{
				Instantiate (bullet, transform.position, transform.rotation);
				shot_time = 5;
				audio.PlayOneShot(Sound01);
			}
			else
			{
				shot_time --;
			}
		}
		//斬
		Slash_shot();
		// Both gauges clamp at their full values: 500 for the bomb and 300 for the slash.
		if(_Bomb >= 500)
		{
			_Bomb = 500;
		}
		else
		{
			_Bomb ++;
		}
		if(_Slash >= 300)
		{
			_Slash = 300;		
		}
		else
		{
			_Slash ++;
		}
		// _Damege is a one-shot request. It is cleared here and turned into the Damege animator
		// flag.
		if(_Damege)
		{
			_Damege = false;
			anim.SetBool("Damege" , true);
		}
		if(_HP <= 0)
		{
			_HP  = 0;
			Game_States.sinkou = 8;
			anim.SetBool("GameOver" , true);
		}
		// The combo stays alive while _comb_cnt counts down once per frame; at 0 the combo returns
		// to 0.
		if(_comb > 0)
		{
			if(_comb_cnt <= 0)
			{
				_comb = 0;
				_comb_cnt = 0;
			}
			else
			{
				_comb_cnt --;
			}
		}
		return 0;
	}
	//ダブルクリックの可否を調べる
	private bool Double_Click()
	{
		//マウスのボタンが押されたか調べる右クリックは１。左クリックは０。マウスのボタン一個しかない場合は０で固定。
		if (Input.GetMouseButtonDown(0))
		{
			//前回の入力から一定時間経過しているか、１回目の入力かをチェック
			if(doubleclick_cnt >= 0 && doubleclick_flag == 1)
			{
				// A second press while the flag is up returns true. The count drops to 5 and the
				// flag clears, so the next click starts a new pair.
				doubleclick_cnt = 5;
				doubleclick_flag = 0;
				return true;
			}
			doubleclick_cnt = 20f;
			doubleclick_flag = 1;
		}
		
		// Counts the window down once per Move frame. At 0 it refills to 20 and drops the flag, so
		// the second press must come within about 20 frames.
		if(doubleclick_cnt != 0)
			doubleclick_cnt --;
		else
		{
			doubleclick_cnt = 20f;
			doubleclick_flag = 0;
		}
		
		return false;
	}
	private bool Slash_shot()
	{
		//マウスのスクロールを検知
		float wheel = Input.GetAxis("Mouse ScrollWheel");

		// Scrolling up spawns slash and scrolling down spawns slash_2. Either one needs a full
		// gauge and empties it.
		if(wheel >= 0.1f && _Slash == 300)
		{
			Instantiate (slash, transform.position, transform.rotation);
			_Slash = 0;
			anim.SetInteger("Slash" , 0);
			_Slash_ID = 0;
			audio.PlayOneShot(Sound02);
		}
		if(wheel <= -0.1f && _Slash == 300)
		{
			Instantiate (slash_2, transform.position, transform.rotation);
			_Slash = 0;
			anim.SetInteger("Slash" , 1);
			_Slash_ID = 1;
			audio.PlayOneShot(Sound02);
		}
		return true;
	}
	//敵弾にあたったらダメージ
	private void OnTriggerEnter(Collider col)
	{
	
		if(col.gameObject.CompareTag("Enemy_Bullet"))
		{
			// Enemy_Bullet and Enemy stun for 60 frames; the _X and _L tags stun for 120. The
			// touching object is destroyed in every case.
			_damege_cnt = 60;
			Destroy(col.gameObject);
			anim.SetBool("Damege" , true);
			
		}
		if(col.gameObject.CompareTag("Enemy_Bullet_X"))
		{
			_damege_cnt = 120;
			Destroy(col.gameObject);
			anim.SetBool("Damege" , true);
		}
		
		if(col.gameObject.CompareTag("Enemy"))
		{
			_damege_cnt = 60;
			Destroy(col.gameObject);
			anim.SetBool("Damege" , true);
		}
		if(col.gameObject.CompareTag("Enemy_L"))
		{
			_damege_cnt = 120;
			Destroy(col.gameObject);
			anim.SetBool("Damege" , true);
		}
	}
	void Action()
	{
		//指定のPrefabを生成
		Instantiate(bomb, transform.position, transform.rotation);
	}
	//スコアを返す
	public int Return_Score()
	{
		return score;
	}
	public int Return_HP()
	{
		return _HP;
	}
	void Bomb_Finsh()
	{
		anim.SetBool("Bomb" , false);
		_Bomb_Create = false;
	}
	void Slash_End()
	{
		anim.SetInteger("Slash" , 255);
		_Slash_ID = 255;
	}
	/// <summary>
	/// Plays the bomb sound and spawns the bomb prefab at the player's pose.
	/// </summary>
	void Bomb_Create()
	{
		audio.PlayOneShot(Sound03);
		Instantiate(bomb, transform.position, transform.rotation);
	}
	void DamegeEnd()
	{
		anim.SetBool("Damege" , false);	
	}
	private void Click_Button00()
	{

	}
	private void Click_Sound()
	{
		audio.PlayOneShot(Sound04);
	}
	private void Click_Button02()
	{

	}
}
