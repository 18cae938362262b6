/*
 * Moves an enemy in a bouncing path toward negative z and handles hits from player bullets, bombs
 * and slashes. Update adds a per-frame step whose y part falls every frame and reverses at or
 * below y = -1. OnTriggerEnter subtracts the hitting object's Damege from hp and, once hp is zero
 * or below, credits the static Player score and combo fields and destroys the enemy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_20 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;

	public float cnt;
	public int hp = 100;
	public int _score = 350;

	Vector3 vec = Vector3.zero;
	float _cnt = 0.5f;
	float _jumppower = 0.5f;

	void Start () {
		vec.y = 0.01f;
		vec.z = -0.01f;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Starting at 0.5, the first frame clamps it to 0.3; it then drops 0.01 per frame to the
		// -0.3 floor, about 60 frames from top to bottom.
		_jumppower -= 0.01f;
		if(_jumppower >= 0.3f)
		{
			_jumppower = 0.3f;
		}
		if(_jumppower <= -0.3f)
		{
			_jumppower = -0.3f;
		}
		if(transform.position.y <= -1)
		{
			_jumppower *= -1;
		}

		vec.y = _jumppower;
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
