using UnityEngine;

public class Target : MonoBehaviour
{
	public Transform _player;
	public float z = 2f;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		//スクリーンとレイの情報を入手
		Vector3 pos	= _player.position;
		// The marker sits z units along the cursor ray, offset from the player's position rather
		// than from the camera.
		Ray ray = GameObject.Find ("Main Camera").camera.ScreenPointToRay(Input.mousePosition);

		//マウスカーソルのスクリーン座標をワールド座標に変換
		Vector3 mp_ = ray.direction.normalized;

		//マウス座標が決定したので、座標とプレイヤーの位置を加算
		Vector3 mp_x = mp_ * z;
		mp_x += pos;

		transform.position = mp_x;
	}
}
