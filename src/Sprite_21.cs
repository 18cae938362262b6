/*
 * Controls the right-hand portrait during the Novel_02 dialogue at x 250. It moves opposite to
 * Sprite_20: ret 1 lowers it and ret 2 raises it. A value of 4 hides the sprite.
 */
using UnityEngine;

public class Sprite_21 : MonoBehaviour {
	/*	Sprite_*の数字の最初の桁はステージ。0はtutorial、1は1面。
		
		Sprite_**の数字の2つめの桁は顔の向き。0が正面、1が左側、2が右側。
	*/
	public GameObject Panel;
	public int _type;			//キャラ表示
	public int _Move;			//キャラ動き
	public float x;
	public float y;

	/// <summary>
	/// Starts at the top step, so the first lowering goes from _Cnt 5 to 4, which is y 20. The
	/// position set in Start is y 0 until then.
	/// </summary>
	public int _Cnt = 5;	//割合
	private UISprite ui;
	// Use this for initialization
	void Start () {
		transform.localPosition = new Vector3(250, 0, 0);
		
		ui = GetComponent<UISprite>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		_type = Novel_02.ret;
		switch(_type){
		
		case 0:
			
			break;
		case 1:
			_Move = 2;
			
			break;
			
		case 2:
			_Move = 1;
			break;
			

			
		case 4:
			// No case here turns the sprite back on, so once hidden it stays hidden for the rest
			// of the scene.
			ui.enabled = false;
			break;
	
		}
		
		if(_Move == 1){
			if(_Cnt >= 5){	//割合が0.5超えた時
				
				_Move = 1;
				_Cnt=5;
				
			}else{
				_Cnt++;
			   	transform.localPosition = new Vector3(250,(_Cnt*10/2) ,0);
			}
			
		}if(_Move == 2 ){
			if(_Cnt <= 0){	//割合が0超えた時
				_Move = 2;
				_Cnt=0;
				
			}else{
				_Cnt--;
				transform.localPosition = new Vector3(250,(_Cnt*10/2) ,0);
			}
			
		}
	}
}
