using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stationary turret that fires the bullet prefab on a fixed timer.
/// </summary>
public class Enemy_29 : MonoBehaviour {
	public GameObject bullet;
	public GameObject effect00;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject effect03;

	public float cnt;
	
	int _bomb_Cnt = 0;					//弾発射

	Quaternion tama_rotation;			//回転

	public int hp = 100;
	public int _score = 400;

	/// <summary>
	/// tama_rotation is set here, but shots spawn with this enemy's own rotation.
	/// </summary>
	void Start () 
	{
		//弾を回転
		tama_rotation.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		//180カウントで
		if(_bomb_Cnt >= 180)
		{
			//カウント0に
			_bomb_Cnt = 0;
			//弾を生成
			Instantiate(bullet,transform.position,transform.rotation);
		}
		//そうでない場合は
		else
		{
			//カウントさせ続ける
			_bomb_Cnt++;
		}
	}

	/// <summary>
	/// Several tags may match the same collider. Each matching branch subtracts its damage before
	/// the single hp check.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		// Killed already; Destroy waits for the end of the frame, so score it once.
		if(hp <= 0) return;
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
