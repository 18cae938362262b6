/*
 * Right-side portrait that moves opposite to Sprite_10: ret 1 lowers it and ret 2 raises it,
 * stepping _Cnt between 0 and 5 with y = 5 × _Cnt. It starts with _Cnt at 5 but y at 0, so it
 * stays at y 0 until it is first lowered.
 */
using UnityEngine;

public class sprite_11 : MonoBehaviour
{
	
	public float x;
	public float y;

	public int _type;	//受け取る特定の値を入れる
	//0～11まであるのでスプライトのバッファ機能一つ分作成
	public int _Move;
	public int _Cnt = 5;
	
	void Start ()
	{
		//nullを解消
		transform.localPosition = new Vector3(250f, 0f, 0f);
	}
	

	void Update ()
	{
		//受け取る値に応じて
		_type = Novel_01.ret;
		
		switch (_type)
		{
		case 0:
			break;
			
		case 1:
			_Move = 2;
			break;
			
		case 2:
			_Move = 1;
			break;
		}
		
		if(_Move == 1 )
		{
			if(_Cnt >= 5)
			{
				_Move = 1;
				_Cnt = 5;
			}
			else
			{
				_Cnt ++;
				transform.localPosition = new Vector3(250f, (10 * _Cnt)/2, 0f);
			}
		}
		if(_Move == 2)
		{
			if(_Cnt <= 0)
			{
				_Move = 2;
				_Cnt = 0;
			}
			else
			{
				_Cnt --;
				// Steps down as it rose, e.g. 20 at _Cnt 4.
				transform.localPosition = new Vector3(250f, (10 * _Cnt)/2, 0f);
			}
		}
		
	}
}
