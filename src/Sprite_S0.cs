/*
 * Controls the left-hand portrait for the Novel_S0 tutorial dialogue. Each frame it reads
 * Novel_S0.ret. A value of 1 raises the portrait and 2 lowers it, while 3–7 and 9 each swap to a
 * different sprite and resize it to that sprite's outer pixel size. Values 0 and 8 leave it
 * unchanged. The slide moves _Cnt one step per frame between 0 and 5 and sets y to _Cnt*10/2, so y
 * ranges from 0 to 25 at x −250.
 */
using UnityEngine;

public class Sprite_S0 : MonoBehaviour {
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
		transform.localPosition = new Vector3(x,y,0);
		// Overrides the x and y fields, so the portrait always starts at (−250, 0).
		transform.localPosition = new Vector3(-250, 0, 0);
		
		ui = GetComponent<UISprite>();
		ui.spriteName = "UI433";
		height = ui.atlas.GetSprite("UI433").outer.height;
		width = ui.atlas.GetSprite("UI433").outer.width;
		transform.localScale = new Vector3(width,height,1);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Because ret persists between frames, the portrait reacts to the most recent code in the
		// script, not just when it changes.
		_type = Novel_S0.ret;
		switch(_type){
		
		case 0:
			break;
			
		case 1:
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
			// Each code from 3 to 9 except 8 has its own sprite here, unlike the second-stage
			// portrait, which reuses UI436.
			ui.spriteName = "UI435";
			
			float height4 = ui.atlas.GetSprite("UI435").outer.height;
			float width4 = ui.atlas.GetSprite("UI435").outer.width;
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
			ui.spriteName = "UI438";
			
			float height7 = ui.atlas.GetSprite("UI438").outer.height;
			float width7 = ui.atlas.GetSprite("UI438").outer.width;
			transform.localScale = new Vector3(width7,height7,1);
			break;
		
	
						
		case 9:
			ui.spriteName = "UI439";
			
			float height9 = ui.atlas.GetSprite("UI439").outer.height;
			float width9 = ui.atlas.GetSprite("UI439").outer.width;
			transform.localScale = new Vector3(width9,height9,1);
			break;
		}
		
		// Rising example: starting at _Cnt 0, five frames move y through 5, 10, 15, 20 and 25,
		// then it clamps.
		if(_Move == 1){
			if(_Cnt >= 5){	//割合が0.5超えた時
				
				_Move = 1;
				_Cnt=5;
				
			}else{
				_Cnt++;
			   	transform.localPosition = new Vector3((-250f),(_Cnt*10/2) ,0);
			}
			
		}if(_Move == 2 ){
			if(_Cnt <= 0){	//割合が0超えた時
				_Move = 2;
				_Cnt=0;
				
			}else{
				_Cnt--;
				transform.localPosition = new Vector3((-250f),(_Cnt*10/2) ,0);
			}
			
		}
		
			
	}
}
