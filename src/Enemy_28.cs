/*
 * Sends an enemy toward negative z at a fast speed that drops to a slow one once it reaches z = 0,
 * and takes damage from player bullets, bombs and slashes. OnTriggerEnter lowers hp per hit and,
 * at zero or below, scores the kill and destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_28 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;

	public float cnt;
	public int hp = 100;
	public int _score = 400;

	Vector3 vec = Vector3.zero;

	void Start () {
		vec.z = -0.08f;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(transform.position.z <= 0)
		{
			vec.z = -0.01f;
		}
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
			// This bonus is computed after _comb_cnt is set to 240, so it does not depend on the
			// earlier combo timer.
			Player.score += (int)(_score * (1 + Player._comb_cnt / 100));
			//この敵を破壊
			Destroy(gameObject);
		}
	}
}
