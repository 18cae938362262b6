/*
 * Moves a fragile enemy in a straight line, diagonally left and toward negative z, and takes
 * damage from player bullets, bombs and slashes. The step is set once in Start and added every
 * frame without frame-time scaling. OnTriggerEnter subtracts each hit's Damege from hp, which
 * starts at 10, and scores and destroys the enemy once hp is zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_25 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;

	public float cnt;
	public int hp = 10;
	public int _score = 350;

	Vector3 vec = Vector3.zero;

	void Start () {
		vec.x = -0.02f;
		vec.z = -0.03f;
	}
	
	// Update is called once per frame
	void Update () {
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
			// The bullet is consumed on impact, while a slash object is left in place by this
			// method.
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
