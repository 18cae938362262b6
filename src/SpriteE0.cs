/*
 * Shows the left dialogue portrait and follows Novel_End.ret each frame. Values 1 and 2 slide it
 * up or down. Values 3 to 7 and 9 swap its atlas sprite and rescale it. It starts at (-250, 0)
 * showing Novel00.
 */
using UnityEngine;

public class SpriteE0 : MonoBehaviour {
	public int _Cnt;
	public int _Move;
	public float x;
	public float y;
	private int _type;
	float height;
	float width;
	private UISprite	ui;

	// Use this for initialization
	void Start () {
		transform.localPosition = new Vector3( x, y, 0);
		// This fixed position replaces the inspector x and y written just before.
		transform.localPosition = new Vector3( -250, 0, 0);

		ui  = GetComponent<UISprite>();
		ui.spriteName = "Novel00";
		//アトラスの中にある画像サイズを取得
		height = ui.atlas.GetSprite("Novel00").outer.height;
		width = ui.atlas.GetSprite("Novel00").outer.width;
		// Scale is set to the sprite's outer size in the atlas, so it draws at that pixel size.
		transform.localScale = new Vector3 (width, height, 1);
	}

	// Update is called once per frame
	void Update ()
	{
		// Because ret stays set, the matching case reruns every frame; values 0 and 8 change
		// neither the sprite nor the motion.
		_type = Novel_End.ret;
		switch (_type)
		{
			case 0:

				break;
			case 1:
				_Move = 1;
				Debug.Log("dbc");
				break;
			case 2:
				_Move = 2;
				break;
			case 3:
				ui.spriteName = "UI434";
				//アトラスの中にある画像サイズを取得
				float spriteHeight = ui.atlas.GetSprite("UI434").outer.height;
				float spriteWidth = ui.atlas.GetSprite("UI434").outer.width;
				transform.localScale = new Vector3 (spriteWidth, spriteHeight, 1);
				break;
			case 4:
				ui.spriteName = "UI438";
				//アトラスの中にある画像サイズを取得
				spriteHeight = ui.atlas.GetSprite("UI438").outer.height;
				spriteWidth = ui.atlas.GetSprite("UI438").outer.width;
				transform.localScale = new Vector3 (spriteWidth, spriteHeight, 1);
				break;
			case 5:
				ui.spriteName = "UI436";
				//アトラスの中にある画像サイズを取得
				spriteHeight = ui.atlas.GetSprite("UI436").outer.height;
				spriteWidth = ui.atlas.GetSprite("UI436").outer.width;
				transform.localScale = new Vector3 (spriteWidth, spriteHeight, 1);
				break;
			case 6:
				ui.spriteName = "UI437";
				//アトラスの中にある画像サイズを取得
				spriteHeight = ui.atlas.GetSprite("UI437").outer.height;
				spriteWidth = ui.atlas.GetSprite("UI437").outer.width;
				transform.localScale = new Vector3 (spriteWidth, spriteHeight, 1);
				break;
			case 7:
				ui.spriteName = "UI438";
				//アトラスの中にある画像サイズを取得
				spriteHeight = ui.atlas.GetSprite("UI438").outer.height;
				spriteWidth = ui.atlas.GetSprite("UI438").outer.width;
				transform.localScale = new Vector3 (spriteWidth, spriteHeight, 1);
				break;
			case 9:
				ui.spriteName = "Novel09";
				//アトラスの中にある画像サイズを取得
				spriteHeight = ui.atlas.GetSprite("Novel09").outer.height;
				spriteWidth = ui.atlas.GetSprite("Novel09").outer.width;
				transform.localScale = new Vector3 (spriteWidth, spriteHeight, 1);
				break;
		}

		// _Cnt moves one step per frame between 0 and 5, and y is 10*_Cnt/2. Moving up gives y of
		// 5, 10, 15, 20, 25 over five frames; moving down retraces to 0.
		if (_Move == 1)
		{
			if (_Cnt >= 5)
			{
				_Move = 1;
				_Cnt = 5;
			}else
			{
				_Cnt++;
				transform.localPosition = new Vector3( -250, 10f*_Cnt/2f, 0);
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
				transform.localPosition = new Vector3( -250, 10f*_Cnt/2f, 0);
			}
		}
	}
}
