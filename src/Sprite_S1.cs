/*
 * Controls the right-hand portrait for the Novel_S0 dialogue. It starts at the inspector's x and y
 * and moves opposite to Sprite_S0: ret 1 lowers it and ret 2 raises it, toward y 25.
 */
using UnityEngine;

public class Sprite_S1 : MonoBehaviour {
	/*	Sprite_*の数字の最初の桁はステージ。0はtutorial、1は1面。
		
		Sprite_**の数字の2つめの桁は顔の向き。0が正面、1が左側、2が右側。
	*/
	public GameObject Panel;
	public int _type;			//キャラ表示
	public int _Move;			//キャラ動き
	public float x;
	public float y;

	public int _Cnt = 5;	//割合
	
	// Use this for initialization
	void Start () {
		// The first slide step moves x to 250 no matter what x was set in the inspector.
		transform.localPosition = new Vector3(x,y,0);
	
	}
	
	// Update is called once per frame
	void Update () {
		_type = Novel_S0.ret;
		switch(_type){
		
		case 0:
			
			break;
		case 1:
			_Move = 2;
			
			break;
			
		case 2:
			_Move = 1;
			break;
		
		}
		
		if(_Move == 1){
			if(_Cnt >= 5){	//割合が0.5超えた時
				
				_Move = 1;
				_Cnt=5;
				
			}else{
				_Cnt++;
			   	transform.localPosition = new Vector3(250f,(_Cnt*10/2) ,0);
			}
			
		}if(_Move == 2 ){
			// With _Cnt starting at 5, lowering takes five frames and ends at y 0.
			if(_Cnt <= 0){	//割合が0超えた時
				_Move = 2;
				_Cnt=0;
				
			}else{
				_Cnt--;
				transform.localPosition = new Vector3(250f,(_Cnt*10/2) ,0);
			}
			
		}
		
			
	}
}
