/*
 * Types a dialogue script into a UILabel one character per frame. At start it picks one of two
 * 25-line scripts, depending on whether Game_States.sinkou is 3. Characters in the script act as
 * commands: @ breaks the line, B waits for a left click, C clears the label and moves to the next
 * line, and E ends the dialogue. The characters a, b, z and the digits set the static ret, which
 * Sprite_10 and sprite_11 read to move and swap portraits. On E it adds one to Game_States.sinkou
 * and destroys its own object.
 */
using System.Collections.Generic;

using UnityEngine;

public class Novel_01 : MonoBehaviour
{
	
	private int m_Flag; //処理フラグ
	private int m_EndFlag; //終了
	private int m_KeyWaitFlag;	//変数の定義
	public int SP;		//文章の何行目を印字しているか
	public int CP;		//文章の何文字目を印字しているか
	private int m_Cursor_X;
	/// <summary>
	/// Holds the last command value until another command replaces it; Start resets it to 0.
	/// </summary>
	public static int ret;
	public static bool message = true;

	UILabel label;
	//文字をString型で格納する為の配列
	private string[] s = new string[25];
	//連想配列
	private static Dictionary<string, int> aq; 
	private string[] s_2_0 = new string[]{
		"4【ままま】@",
		"aまた、あんたか@",
		"しつこいねBC",
		"b【ウィルス】@",
		"ふふふ、前回の俺と同じだと思うなよ！BC",
		"a【ままま】@",
		"7パターン化された敵ごとき@",
		"遅れは取らないわよBC",
		"b【ウィルス】@",
		"ウィルスは常に生まれ続けてるんだB@",
		"進化した俺に着いてこれるかなBC",
		"a【ままま】@",
		"3まぁ、いいわB@",
		"燃えるぜ、乙女！守るぜ、ＰＣ！BC",
		"b【ウィルス】@",
		"・・・BC",
		"a【ままま】@",
		"a・・・BC",
		"b【ウィルス】@",
		"あまり調子に乗ってると裏世界でB@",
		"ひっそり幕を閉じることになるBC",
		"a【ままま】@",
		"a調子に乗ってるのは@",
		"どっちか分らせてあげるB@",
		"かかって来なさいBE"
	};
	private string[] s_2_1 = new string[]{
		"7【ままま】@",
		"aはい、おしまいB@",
		"お前調子ぶっこき過ぎてた結果だよ？BC",
		"b【ウィルス】@",
		"一旦出直すぜBC",
		"a【ままま】@",
		"3おい、コラ待てB@",
		"このやり取り二回目だぞBC",
		"b【ウィルス】@",
		"そこにＰＣがある限り俺は諦めないBC",
		"a【ままま】@",
		"このままでは私の寿命がストレスでマッハなんだが・・B@",
		"さっさと消えなBC",
		"b【ウィルス】@",
		"次はこうはいかないBC",
		"a【ままま】@",
		"4また来るのか・・・BC",
		"b【ウィルス】@",
		"bあんまり自身を@",
		"過信しすぎない方がいいぜBC",
		"a【ままま】@",
		"aあんたがそれを言うか！@",
		"見逃してやるから@",
		"もう帰れBE",
		""
	};
	private string moji = string.Empty;
	// Use this for initialization
	void Start ()
	{
		ret = 0;
		message = true;
		//文字の初期化
		if(Game_States.sinkou == 3)
		{
			for (int i = 0 ; i < s_2_0.Length ; i ++)
			{
				s[i] = s_2_0[i];
			}
		}
		else
		{
			for (int i = 0 ; i < s_2_1.Length ; i ++)
			{
				s[i] = s_2_1[i];
			}
		}
		label = GetComponent<UILabel>();
		label.text = string.Empty;
	}
	// Update is called once per frame
	void Update ()
	{
		if (m_EndFlag == 0){
			//文字の表示にかんするフラグがたってたら
			if (m_KeyWaitFlag == 1){
				//左クリックしたら
				if (Input.GetMouseButtonDown(0)){
					m_KeyWaitFlag = 0;
				}
			//それ以外ならすぐに表示する
			}else{

				//文をひとつづつに区切った
				moji = s[SP].Substring(CP, 1);

					
				switch (moji)
				{
				case "@":
					SP ++ ;
					// After the 25th line the index wraps back to 0.
					if(SP >= 25)
					{
						SP = 0;
					}
					m_Cursor_X = 0;
					label.text = label.text + "\n";
					CP = 0;
					break;

				case "a":
					ret = 1;
					CP ++;
					break;
					
				case "b":
					ret = 2;
					CP ++;
					break;
					
				//"B"がきたらフラグをたてる
				case "B":
					m_KeyWaitFlag = 1;
					CP ++;
					break;

				//文章終わりの判定
				case "E":
					m_EndFlag = 1;
					CP ++;
					break;

				//文字列を空にする。
				case "C":
					label.text = string.Empty;
					m_Cursor_X = 0;
					CP = 0;
					SP ++ ;
					break;

				case "z":
					ret = 0;
					CP ++;
					break;

				case "2":
					ret = 2;
					CP ++;
					break;
					
				case "3":
					ret = 3;
					CP ++;
					break;
					
				case "4":
					ret = 4;
					CP ++;
					break;
					
				case "5":
					ret = 5;
					CP ++;
					break;
					
				case "6":
					ret = 6;
					CP ++;
					break;
					
				case "7":
					ret = 7;
					CP ++;
					break;
					
				case "8":
					ret = 8;
					CP ++;
					break;
					
				case "9":
					ret = 9;
					CP ++;
					break;

				//その他はそのまま印字
				default:
					//一文字ずつ表示されるようになる
					label.text = label.text + moji; 
					CP ++;
					m_Cursor_X ++;
					break;
				
				}
				
			}
		//終了処理
		}else{

			// Runs on the frame after E. It bumps the shared state, for example from 3 to 4, which
			// re-arms Delete_Bullet and takes Player out of its paused states.
			Game_States.sinkou ++;
			Destroy(gameObject);
		}
			
	}
	
}
