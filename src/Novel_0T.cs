/*
 * Types one of three dialogue scripts into a UILabel one character per frame, reading control
 * letters that insert line breaks, wait for a click, clear the text or set the static code ret.
 * Start chooses the script by the shared stage (2, 5 or 8). When the script ends, the stage goes
 * up by one and the dialogue object destroys itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class Novel_0T : MonoBehaviour {
	UILabel label;
	private string moji = string.Empty;
	public static bool message = true;
	
	private static Dictionary <string, int> ay;
	private int m_Flag;
	private int m_EndFlag;
	private int m_KeyWaitFlag; 
	private int SP;
	private int CP;
	private int m_Cursor_X;
	public static int ret;
	/// <summary>
	/// Active script of 23 lines. Start fills it only when the stage is 2, 5 or 8.
	/// </summary>
	private string[] s = new string [23];

	/// <summary>
	/// In the script text, "@" ends a line with a newline, "B" waits for a left click, "C" clears
	/// the label and jumps to the next line, and "E" ends the dialogue. The letters a, b and z and
	/// the digits 2 to 9 set ret and are never shown on screen.
	/// </summary>
	private string[] s_1_0 = {
		"bマウス@",
		"ルール説明をしますBC",
		"マウス@",
		"このゲームはＰＣに侵入してくる文字（敵）を@",
		"撃退するゲームですBC",
		"マウス@",
		"ダメージを受ける条件はプレイヤーの後ろに@",
		"突破された時ですBC",
		"マウス@",
		"画面右上のマップの@",
		"黄色のラインがプレイヤー@",
		"赤がダメージゾーンになってますBC",
		"マウス@",
		"青はダメージ無し、黄色でダメージ、赤でダメージ大ですB@",
		"プレイヤに当たるとダメージはありませんが@",
		"一定時間操作不能になりますBC",
		"マウス@",
		"文字または記号でない攻撃は@",
		"プレイヤのみに影響します@",
		"頑張って避けましょうBE",
		"",
		"",
		"",
		};
	private string[] s_2_0 = {
		"bマウス@",
		"操作の説明をしますBC",
		"マウス@",
		"マウス右ボタンでカーソル位置まで@",
		"移動できます。押しっぱなしでもできますBC",
		"マウス@",
		"マウス左ボタンでバスターを撃てます@",
		"マウス右ボタンを押してないときは@",
		"カーソル先が照準になります@",
		"押しっぱなしで連射になりますBE",
		"デリートしますよ…？BC",
		"b･･･おう･･･、やれるもんならな…B@",
		"乙女なのか･･･BC",
		"a私の怒りが有頂天になった！BE",
		"",
		"",
		"",
		"",
		"",
		"",
		"",
		"",
		"",
		};
	private string[] s_3_0 = {
		"bマウス@",
		"特殊攻撃の方法ですBC",
		"マウス@",
		"ダブルクリックでファイアウォール@",
		"マウス中央ボタンをスクロールで@",
		"フィルタリングがでますBC",
		"マウス@",
		"両攻撃とも右下のゲージが溜まってないと@",
		"使えませんBC",
		"マウス@",
		"説明は以上です@",
		"タイトル画面に戻るには@",
		"画面右にあるボタンを押してくださいBE",
		"乙女なのか･･･BC",
		"a私の怒りが有頂天になった！BE",
		"",
		"",
		"",
		"",
		"",
		"",
		"",
		"",
		};

	// Use this for initialization
	void Start () {
		ret = 0;
		message = true;
		if(Game_States_T.sinkou == 2){
			for (int i = 0; i < 23; i++) {
				s[i] = s_1_0[i];
			}
		}
		if (Game_States_T.sinkou == 5) {
			for (int i = 0; i < 23; i++) {
				s [i] = s_2_0 [i];
			}
		}
		if (Game_States_T.sinkou == 8) {
			for (int i = 0; i < 23; i++) {
				s [i] = s_3_0[i];
			}	
		}		
		label = GetComponent<UILabel> ();
		label.text = string.Empty;
	}
		
	// Update is called once per frame
	void Update () {
		if (m_EndFlag == 0) {
			// While waiting, no text is typed. A left click releases the wait, and typing resumes
			// on the next frame.
			if (m_KeyWaitFlag == 1) {
				if (Input.GetMouseButtonDown (0)) {
					m_KeyWaitFlag = 0;
				}
			} else { 
				// SP picks the line and CP the character within it, so every line read must end
				// with "@", "C" or "E" before CP runs past its end. For example, "ルール説明をしますBC"
				// types 9 characters in 9 frames, waits for a click, then clears the label.
				moji = s [SP].Substring (CP, 1);
				switch (moji) {
				case "@": 
					SP++;
					if (SP >= 23) {
						SP = 0;
					}
					m_Cursor_X = 0;
					label.text = label.text + "\n";
					CP = 0;
					break;
				case "a":
					ret = 1;
					CP++;
					break;
				case "b":
					ret = 2;
					CP++;
					break;
				case "B": 
					m_KeyWaitFlag = 1;
					CP++;
					break;
				case "E": 
					m_EndFlag = 1;
					CP++;
					break;
				case "C":
					label.text = string.Empty;
					m_Cursor_X = 0;
					CP = 0;
					SP++;
					break;
				case "z":
					ret = 0;
					CP++;
					break;
				case "2":
					ret = 2;
					CP++;
					break;
				case "3":
					ret = 3;
					CP++;
					break;
				case "4":
					ret = 4;
					CP++;
					break;
				case "5":
					ret = 5;
					CP++;
					break;
				case "6":
					ret = 6;
					CP++;
					break;
				case "7":
					ret = 7;
					CP++;
					break;
				case "8":
					ret = 8;
					CP++;
					break;
				case "9":
					ret = 9;
					CP++;
					break;
				default:
					label.text = label.text + moji;
					CP++;
					m_Cursor_X++;
					
					break;
				}
			}
		} else {
			// Moving from 2 to 3, or from 5 to 6, starts the matching timer in Game_States_T and
			// makes Novel_T destroy its objects.
			Game_States_T.sinkou ++;
			Destroy(this.gameObject);
		}
	}
}
