using UnityEngine;

public class Bomb : MonoBehaviour
{
	public int speed = 10;
	public int Damege = 10;
	public GameObject bigban;
	int cnt;

	// Use this for initialization
	void Start ()
	{
		//画面のマウスを指示した座標から衝突してる座標を出す
		Ray ray = GameObject.Find ("Main Camera").camera.ScreenPointToRay(Input.mousePosition);

		//衝突した座標から弾が行く方向を決める。
		Vector3 dir = ray.direction.normalized;

		//決まった座標と決まった方向と決まった弾速で弾が飛ぶ
		transform.rigidbody.velocity = dir * speed ;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Flies for eleven frames, then on the twelfth Update swaps itself for the large blast.
		if(cnt > 10)
		{
			Instantiate(bigban, transform.position, Quaternion.identity);
			Destroy(this.gameObject);//削除
		}
		else
		{
			cnt ++;
		}
	}
}
