/*
 * Controls the left-hand portrait during the Novel_02 dialogue. Each frame it reads the static
 * Novel_02.ret. A value of 1 or 2 sets the slide direction, and the values 3–7 and 9 swap the
 * sprite and resize it to that sprite's outer size. Values 0 and 8 change nothing. The slide steps
 * _Cnt between 0 and 5, one step per frame, and places the portrait at x −250 with a height of
 * _Cnt*10/2.
 */
using UnityEngine;

public class Sprite_20 : MonoBehaviour {
	/*	Sprite_*の数字の最初の桁はステージ。0はtutorial、1は1面。
		
		Sprite_**の数字の2つめの桁は顔の向き。0が正面、1が左側、2が右側。
	*/
	private int _type;
	public int _Cnt = 0;	//割合
	public int _Move;	//流れ
	public float x;
	public float y;
	
	private float height;
	private float width;
	private UISprite ui;
	
	// Use this for initialization
	void Start () {
		// Starts at y 0, which matches _Cnt 0.
		transform.localPosition = new Vector3(-250, 0, 0);
		
		ui = GetComponent<UISprite>();
		ui.spriteName = "UI436";
		height = ui.atlas.GetSprite("UI436").outer.height;
		width = ui.atlas.GetSprite("UI436").outer.width;
		// localScale is set to the sprite's pixel size, which keeps the sprite at its native
		// dimensions.
		transform.localScale = new Vector3(width,height,1);
		
	}
	
	// Update is called once per frame
	void Update () {
		// ret keeps its value between frames, so a sprite-swap code is applied again every frame
		// until the dialogue sets another one.
		_type = Novel_02.ret;
		switch(_type){
		
		case 0:
			break;
			
		case 1:
			// Once set, _Move stays 1 until ret becomes 2. The portrait keeps rising until the
			// clamp below stops it.
			_Move = 1;
			
			break;
			
		case 2:
			_Move = 2;
			break;
			
		case 3:
			ui.spriteName = "UI434";
			
			float height3 = ui.atlas.GetSprite("UI434").outer.height;
			float width3 = ui.atlas.GetSprite("UI434").outer.width;
			transform.localScale = new Vector3(width3,height3,1);
			break;
			
			
		case 4:
			ui.spriteName = "Novel08";
			
			float height4 = ui.atlas.GetSprite("Novel08").outer.height;
			float width4 = ui.atlas.GetSprite("Novel08").outer.width;
			transform.localScale = new Vector3(width4,height4,1);
		
			break;
			
			
		case 5:
			ui.spriteName = "UI436";
			
			float height5 = ui.atlas.GetSprite("UI436").outer.height;
			float width5 = ui.atlas.GetSprite("UI436").outer.width;
			transform.localScale = new Vector3(width5,height5,1);
			break;
		
		case 6:
			ui.spriteName = "UI437";
			
			float height6 = ui.atlas.GetSprite("UI437").outer.height;
			float width6 = ui.atlas.GetSprite("UI437").outer.width;
			transform.localScale = new Vector3(width6,height6,1);
			break;
			
		case 7:
			ui.spriteName = "UI436";
			
			float height7 = ui.atlas.GetSprite("UI436").outer.height;
			float width7 = ui.atlas.GetSprite("UI436").outer.width;
			transform.localScale = new Vector3(width7,height7,1);
			break;
		
	
						
		case 9:
			ui.spriteName = "UI439";
			
			float height9 = ui.atlas.GetSprite("UI439").outer.height;
			float width9 = ui.atlas.GetSprite("UI439").outer.width;
			transform.localScale = new Vector3(width9,height9,1);
			break;
		}
		
		// Integer arithmetic: _Cnt 1 gives y 5, and _Cnt 5 gives y 25, the highest point.
		if(_Move == 1){
			if(_Cnt >= 5){	//割合が0.5超えた時
				
				_Move = 1;
				_Cnt=5;
				
			}else{
				_Cnt++;
			   	transform.localPosition = new Vector3(-250,(_Cnt*10/2) ,0);
			}
			
		}if(_Move == 2 ){
			// Stops at the bottom, with _Cnt 0 and the last y at 0.
			if(_Cnt <= 0){	//割合が0超えた時
				_Move = 2;
				_Cnt=0;
				
			}else{
				_Cnt--;
				// Steps down as it rose: _Cnt 4 gives y 20.
				transform.localPosition = new Vector3(-250,(_Cnt*10/2) ,0);
			}
			
		}	
	}
}
