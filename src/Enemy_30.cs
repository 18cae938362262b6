using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stationary target that takes hits and awards 500 base points when destroyed.
/// </summary>
public class Enemy_30 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;

	public float cnt;
	
	Quaternion tama_rotation;			//回転

	public int hp = 100;
	public int _score = 500;

	void Start () 
	{
		//弾を回転
		tama_rotation.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnTriggerEnter(Collider col)
	{
		// Killed already; Destroy waits for the end of the frame, so score it once.
		if(hp <= 0) return;
		
		//弾に当たったら
		if(col.gameObject.CompareTag("Player_Bullet"))
		{
			
			Bullet _bullet = col.GetComponent<Bullet>();
			// Hit effects spawn at the hitting object's position, so they appear where the bullet
			// struck rather than at this enemy's centre.
			Instantiate(effect00,col.gameObject.transform.position,transform.rotation);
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
			// The slash effects are also placed at the slash object's position.
			Instantiate(effect01,col.gameObject.transform.position,transform.rotation);
			Instantiate(effect02,col.gameObject.transform.position,transform.rotation);
			hp -= _slash.Damege;
		}

		//HPが0以下なら
		if(hp <= 0)
		{
			Instantiate(effect03,transform.position,transform.rotation);
			// The base score is added, then a second bonus that uses the combo counter just set to
			// 240.
			Player.score += _score;
			Player._comb++;
			Player._comb_cnt = 240;
			Player.score += (int)(_score * (1 + Player._comb_cnt / 100));
			//この敵を破壊
			Destroy(gameObject);
		}
	}
}
