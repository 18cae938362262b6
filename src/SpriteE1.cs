/*
 * Shows the right portrait at x 250, which moves opposite to the left one on the same ret values:
 * 1 lowers it and 2 raises it.
 */
using UnityEngine;

public class SpriteE1 : MonoBehaviour {
	public GameObject Panel;
	public int _type;
	public int _Move;
	/// <summary>
	/// Starting at 5, the first lowering steps y through 20, 15, 10, 5, 0.
	/// </summary>
	public int _Cnt = 5;
	public float x;
	public float y;

	// Use this for initialization
	void Start () {
		transform.localPosition = new Vector3( x, y, 0);
	}

	// Update is called once per frame
	void Update ()
	{
		_type = Novel_End.ret;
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

		if (_Move == 1)
		{
			if (_Cnt >= 5)
			{
				_Move = 1;
				_Cnt = 5;
			}else
			{
				_Cnt++;
				transform.localPosition = new Vector3( 250, 10f*_Cnt/2f, 0);
			}
		}
		
		if (_Move == 2)
		{
			if (_Cnt <= 0)
			{
				_Move = 2;
				_Cnt = 0;
			}else
			{
				_Cnt--;
				transform.localPosition = new Vector3( 250, 10f*_Cnt/2f, 0);
			}
		}
	}
}
