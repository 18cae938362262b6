using UnityEngine;

public class Bigban : MonoBehaviour
{
	public int speed = 10;
	public int Damege = 100;
	int _cnt = 0;
	public static bool Dec = true;


	// Use this for initialization
	void Start ()
	{
		// Dec stays true for the first Update only: _cnt is 0 there and 1 on the next frame.
		Dec = true;
		//５秒後に消える
		Destroy(gameObject, 5.0f);

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(_cnt >= 0.01)
		{
			Dec = false;
			_cnt = 0;
		}
		else
		{
			_cnt ++;
		}
	}
	//BIGBOMBにあたったか調べる
	private void OnTriggerEnter(Collider col)
	{
		//ぶつかったものがEnemy_BulletのタグをつけてたらDestroy
		if(col.gameObject.CompareTag("Enemy_Bullet"))
		{
			// Only enemy bullets are cleared; other tags pass through.
			Destroy(col.gameObject);
		}
	}
}
