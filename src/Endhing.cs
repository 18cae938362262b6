/*
 * Types the ending credits into a UILabel one character per frame, driven by control characters in
 * the strings. @ starts a new line, B pauses, C clears the label and moves to the next string, and
 * E stops the text. Start saves the high score and resets the run score first. Once the text ends,
 * it spawns the title button and destroys this object.
 */
using UnityEngine;

public class Endhing : MonoBehaviour
{
	private int m_Flag;
	private int m_EndFlag;
	private int m_KeyWaitFlag;
	public int SP;
	public int CP;

	public GameObject title_Button;
	
	//メッセージ処理用
	private string moji = string.Empty;
	private int m_Cursor_X;
	public int score;


	//テキスト文字格納用
	private string[] s = new string[23];
	private string[] s_S_0 = new string[]
	{
		"制作　メリルメルBC",
		"使用楽曲　煉獄庭園BC",
		"忘却イコライザー：Ｃａｆｅ ｄｅ Ｆｉｎｅｄａｙ@",
		"ｂｅｗｉｌｄｅｒ：Ｚｏｍｂｉｅ&Ｇｈｏｓｔ@",
		"Ｃｒａｚｙ Ｃａｔ：Ｅｖｅ ２００８BC",
		"効果音　ザ・マッチメイカァズBC",
		"ここまでプレイしてくれて@",
		"ありがとう！BE",
		"b・・・BC",
		"a・・・BC",
		
		
		"3bお前が行ってる間B@",
		"履歴チェックしといてやるからなBC",
		"6aギクギク！BC",
		"b一体何を隠してるんだ？BC",
		"7aおい、やめろ馬鹿B@",
		"この会話は早くも終了ですねBC",
		"b・・・ほら、行って来いBC",
		"9aいってきます～BE",
		"",
		"",
		"",
		"",
		"",
	};
	public static bool message = true;

	// Use this for initialization
	void Start()
	{
		score = Player.score;
		// A tie also writes HiScore; the check uses the value already held in ScoreLoad._Hiscore.
		if(Player.score >= ScoreLoad._Hiscore)
		{
			PlayerPrefs.SetInt("HiScore", Player.score);
		}
		for(int i = 0; i < 23; i++)
		{
			s[i] = s_S_0[i];
		}

		label = GetComponent<UILabel>();
		
		label.text = string.Empty;

		Player.score = 0;
		index.Novel = 0;
	}

	private int _cnt;
	UILabel label;
	// Update is called once per frame
	void Update()
	{
		//表示処理
		if (m_EndFlag == 0)
		{
			if (m_KeyWaitFlag == 1)//キー待ち処理
			{
				// The pause needs no input: it ends once the counter passes 480, about 481 frames.
				if (_cnt >= 480)
				{
					m_KeyWaitFlag = 0;
					_cnt = 0;
				}else
				{
					_cnt++;
				}
			}
			else
			{
				//文字一つとって
				moji = s[SP].Substring(CP, 1);
				
				//特殊文字フィルタ
				switch (moji)
				{
				case "@"://改行
					SP++;
					// 23 matches the size of s, so SP wraps to the first string.
					if(SP >= 23)
					{
						SP = 0;
					}
					m_Cursor_X = 0;
					label.text += "\n";
					CP = 0;
					break;
				case "B"://キー待ち処理
					m_KeyWaitFlag = 1;
					CP++;
					break;
				case "E"://終了処理
					m_EndFlag = 1;
					CP++;
					break;
				case "C":
					label.text = string.Empty;
					m_Cursor_X = 0;
					CP = 0;
					SP++;
					break;
				default:
					label.text += moji;
					CP++;
					m_Cursor_X++;
					break;
				}
			}
		}
		else
		{
			Instantiate(title_Button, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
