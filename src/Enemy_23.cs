/*
 * Moves an enemy in a repeating cycle of drifting, pausing and swinging sideways while advancing
 * toward negative z, and takes damage from player bullets, bombs and slashes. Update picks the
 * movement vector from the counter _cnt, which rises by 2 each frame and restarts when the last
 * phase begins. Hits reduce hp; at zero or below the kill is scored into Player's static fields
 * and the object destroyed.
 */
using UnityEngine;
using UnityEngine.UI;


public class Enemy_23 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;

	public float cnt;
	private float _cnt;
	public int hp = 100;
	public int _score = 350;
	
	Vector3 vec = Vector3.zero;
	
	
	void Start () {
		vec.x = 0.02f;
		
		vec.z = -0.01f;
	}
	
	// Update is called once per frame
	void Update () {
		// _cnt is always even, so the odd bounds 181, 241 and 361 act as 182, 242 and 362, and 361
		// never matches both of the last two ranges.
		if(120 <= _cnt && _cnt <= 180)
		{
			vec.x = 0;
			vec.z = 0;
		}
		if(181 <= _cnt && _cnt <= 240)
		{
			vec.x = -0.04f;
			vec.z = -0.02f;
		}
		if(241 <= _cnt && _cnt <= 361)
		{
			vec.x = 0;
			vec.z = 0;
		}
		if(361 <= _cnt && _cnt <= 420)
		{
			vec.x = 0.04f;
			vec.z = -0.02f;
			_cnt = 0;
		}
		_cnt += 2;
		transform.position += vec;
	}

	void OnTriggerEnter(Collider col)
	{
		// Killed already; Destroy waits for the end of the frame, so score it once.
		if(hp <= 0) return;
		//弾に当たったら
		if(col.gameObject.CompareTag("Player_Bullet"))
		{
			Bullet _bullet = col.GetComponent<Bullet>();
			Instantiate(effect00,transform.position,transform.rotation);
			hp -= _bullet.Damege;
			Destroy(col.gameObject);
		}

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
