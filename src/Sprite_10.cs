/*
 * Left-side portrait in the dialogue. Each frame it reads Novel_01.ret: values 1 and 2 start
 * raising or lowering it, and 3 to 7 and 9 swap it to one of four atlas sprites, scaling it to
 * that sprite's outer size. Raising and lowering step _Cnt by one per frame between 0 and 5,
 * placing the portrait at y = 5 × _Cnt. Values 0 and 8 change nothing.
 */
using UnityEngine;

public class Sprite_10 : MonoBehaviour
{
	
	public float x;
	public float y;
	private float height;
	private float width;
	private int _type;	//受け取る特定の値を入れる
	/// <summary>
	/// Step of the raise or lower motion, from 0 to 5.
	/// </summary>
	public int _Cnt;
	/// <summary>
	/// 1 while raising, 2 while lowering. Nothing resets it to 0, so the last motion keeps being
	/// checked.
	/// </summary>
	public int _Move;
	
	UISprite ui;	//スプライトの画像を変えるためだけの変数
	
	void Start ()
	{
		//nullを解消させる（文字の座標を代入させる前に画像の座標を入れた時の対策）
		transform.localPosition = new Vector3(-250f, 0f, 0f);
		//ここでは変数が移動するためだけのもの
		ui = GetComponent<UISprite>();
		ui.spriteName = "UI436";
		
		//ここでは画像サイズのデータが入っている
		height = ui.atlas.GetSprite("UI436").outer.height;
		width = ui.atlas.GetSprite("UI436").outer.width;
		transform.localScale = new Vector3(width, height, 1.0f);
	}
	

	void Update ()
	{
		//受け取る値に応じて
		_type = Novel_01.ret;
		
		// ret keeps its value until Novel_01 sets another, so the same case runs every frame. For
		// example, ret 4 reapplies UI437 every frame.
		switch (_type)
		{
		case 0:
			break;
			
		case 1:
			_Move = 1;
			break;
			
		case 2:
			_Move = 2;
			break;
		case 3:
			//ここでは変数が移動するためだけのもの
			ui.spriteName = "UI436";
			
			//ここでは画像サイズのデータが入っている
			float height = ui.atlas.GetSprite("UI436").outer.height;
			// These locals are scoped to the whole switch block, so the later cases assign them
			// and not the height and width fields.
			float width = ui.atlas.GetSprite("UI436").outer.width;
			transform.localScale = new Vector3(width, height, 1.0f);
			//主人公
			break;
			
		case 4:
			ui.spriteName = "UI437";
			//ここでは画像サイズのデータが入っている
			height = ui.atlas.GetSprite("UI437").outer.height;
			width = ui.atlas.GetSprite("UI437").outer.width;
			transform.localScale = new Vector3(width, height, 1.0f);
			//強いウィルス
			break;
			
		case 5:
			ui.spriteName = "UI436";
			//ここでは画像サイズのデータが入っている
			height = ui.atlas.GetSprite("UI436").outer.height;
			width = ui.atlas.GetSprite("UI436").outer.width;
			transform.localScale = new Vector3(width, height, 1.0f);
			//笑いながら登場
			break;
			
		case 6:
			ui.spriteName = "UI437";
			//ここでは画像サイズのデータが入っている
			height = ui.atlas.GetSprite("UI437").outer.height;
			width = ui.atlas.GetSprite("UI437").outer.width;
			transform.localScale = new Vector3(width, height, 1.0f);
			//笑いながら登場を元にしている
			break;
			
		case 7:
			ui.spriteName = "UI438";
			//ここでは画像サイズのデータが入っている
			height = ui.atlas.GetSprite("UI438").outer.height;
			width = ui.atlas.GetSprite("UI438").outer.width;
			transform.localScale = new Vector3(width, height, 1.0f);
			//怒って登場
			break;
			
		case 9:
			ui.spriteName = "UI439";
			//ここでは画像サイズのデータが入っている
			height = ui.atlas.GetSprite("UI439").outer.height;
			width = ui.atlas.GetSprite("UI439").outer.width;
			transform.localScale = new Vector3(width, height, 1.0f);
			//困った顔して登場
			break;
	

		}
		if(_Move == 1 )
		{
			// Integer math gives y = 10 × _Cnt / 2. Raising from _Cnt 0 places y at 5, 10, 15, 20
			// and 25, then holds at 25.
			if(_Cnt >= 5)
			{
				_Move = 1;
				_Cnt = 5;
			}
			else
			{
				_Cnt ++;
				transform.localPosition = new Vector3(-250f, (10 * _Cnt)/2 , 0f);
			}
			
		}
		// Lowering steps back down the same way: y goes 20, 15 ... 0.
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
				transform.localPosition = new Vector3(-250f, (10 * _Cnt)/2, 0f);
			}
		}
		
		
	}
}
