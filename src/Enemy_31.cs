/*
 * Moves a weak enemy toward negative z while holding its x and y inside a fixed box, and takes
 * damage from player bullets, bombs and slashes. Start applies one step and the clamp, so the
 * object is inside the box before its first Update; Update repeats the same step and clamp every
 * frame. Hits reduce hp, which starts at 10, and a kill is scored and the object destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_31 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;

	public float cnt;

	Quaternion tama_rotation;			//回転

	public int hp = 10;
	public int _score = 50;

	Vector3 vec = Vector3.zero;

	void Start () 
	{
		//弾を回転
		tama_rotation.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);

		vec.z = -0.025f;
		transform.position += vec;

		Vector3 pos = transform.position;
		if(pos.x < -3.5f)
		{
			pos.x = -3.5f;
		}
		if(pos.x > 3.5f)
		{
			pos.x = 3.5f;
		}

		if(pos.y < -1.3f)
		{
			pos.y = -1.3f;
		}
		if(pos.y > 3.4f)
		{
			pos.y = 3.4f;
		}
		transform.position = pos;

	}
	
	// Update is called once per frame
	void Update () 
	{
		vec.z = -0.025f;
		transform.position += vec;

		// Clamps x to [-3.5, 3.5] and y to [-1.3, 3.4] while z is left unbounded; for example, an
		// enemy at x = 5 is moved to x = 3.5.
		Vector3 pos = transform.position;
		if(pos.x < -3.5f)
		{
			pos.x = -3.5f;
		}
		if(pos.x > 3.5f)
		{
			pos.x = 3.5f;
		}

		if(pos.y < -1.3f)
		{
			pos.y = -1.3f;
		}
		if(pos.y > 3.4f)
		{
			pos.y = 3.4f;
		}
		transform.position = pos;
	}

	void OnTriggerEnter(Collider col)
	{
		// Killed already; Destroy waits for the end of the frame, so score it once.
		if(hp <= 0) return;

		// A bullet hit spawns effect00 at the enemy's position and destroys the bullet so it
		// cannot hit again.
		if(col.gameObject.CompareTag("Player_Bullet"))
		{
			Bullet _bullet = col.GetComponent<Bullet>();
			Instantiate(effect00,transform.position,transform.rotation);
			hp -= _bullet.Damege;
			Destroy(col.gameObject);
		}

		//ボムに当たったら
		if(col.gameObject.CompareTag("Bomb"))
		{
			//ボム取得
			Bigban _bigban = col.GetComponent<Bigban>();
			//trueなら
			if(Bigban.Dec == true)
			{
				//ダメージ
				hp -= _bigban.Damege;
			}
		}

		//攻撃に当たったら
		if(col.gameObject.CompareTag("Player_Slash"))
		{
			//攻撃威力のアクセス
			Slash _slash = col.GetComponent<Slash>();
			Instantiate(effect01,transform.position,transform.rotation);
			Instantiate(effect02,transform.position,transform.rotation);
			hp -= _slash.Damege;
		}

		//HPが0以下なら
		if(hp <= 0)
		{
			Instantiate(effect03,transform.position,transform.rotation);
			Player.score += _score;
			Player._comb++;
			Player._comb_cnt = 240;
			Player.score += (int)(_score * (1 + Player._comb_cnt / 100));
			//この敵を破壊
			Destroy(gameObject);
		}
	}
}
