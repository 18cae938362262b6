/*
 * Works like the second-stage dialogue typer but uses a fixed 32-line script. Each character is
 * typed one per frame, and the static ret is set for Sprite_S0 and Sprite_S1. When "E" is reached,
 * Stage_00 is loaded.
 */
using UnityEngine;

public class Novel_S0 : MonoBehaviour {
	private int m_Flag;
	private int m_EndFlag;
	private int m_KeyWaitFlag;
	public static bool message = true;
	public int SP;
	public int CP; 
	private int m_Cursor_X;
	public static int ret;
	private string moji = "";
	
	private UILabel label;

	
	/// <summary>
	/// Every line ends in "@", "C" or "E". Lines such as "a4【ままま】@" set two portrait codes in a
	/// row, and only the last one stays in ret.
	/// </summary>
	private string[] s ={
		"a【ままま】@",
		"定時のチェック行って来るよ～BC",
		"b【マウス】@",
		"珍しくやる気あるな@",
		"一体何があった？BC",
		"a【ままま】@",
		"3・・・たまにはいいじゃないBC",
		"b【マウス】@",
		"何か隠してるな！BC",
		"a4【ままま】@",
		"ギク！B@",
		"ナンニモナイヨBC",
		"5【ままま】@",
		"燃えるぜ、乙女！守るぜ、ＰＣ！BC",
		"b【マウス】@",
		"・・・BC",
		"a【ままま】@",
		"・・・BC",
		"b【マウス】@",
		"お前が行ってる間B@",
		"履歴チェックしといてやるからなBC",
		"a3【ままま】@",
		"ギクギク！BC",
		"b【マウス】@",
		"一体何を隠してるんだ？BC",
		"a【ままま】@",
		"4おい、やめろ馬鹿B@",
		"この会話は早くも終了ですねBC",
		"b【マウス】@",
		"・・・ほら、行って来いBC",
		"a【ままま】@",
		"3いってきます～BE"	
	};
	
	
	// Use this for initialization
	void Start () {
		ret = 0;
		message = true;
		
		label = GetComponent<UILabel>();
		label.text = "";
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(m_EndFlag == 0){
			if(m_KeyWaitFlag == 1){
				
				if(Input.GetMouseButtonDown(0)){
					m_KeyWaitFlag = 0;
				}
				
			}else{
				
				// Reads a single character at position CP of line SP. The control characters never
				// reach the label.
				moji = s[SP].Substring(CP,1);
				
				switch(moji){
					
				
				case("@"):
					SP++;
					
					// Wraps after the 32nd line, which matches the length of s.
					if(SP >= 32){
						SP = 0;
					}
					m_Cursor_X = 0;
					label.text = label.text + "\n";
					CP = 0;
					break;
					
				case("a"):
					ret = 1;
					CP++;
					break;
					
				case("b"):
					ret = 2;
					CP++;
					break;
					
				// While the wait flag is set, Update reads no more characters until the next left
				// click.
				case("B"):
					m_KeyWaitFlag = 1;
					CP++;
					break;
					
				case("E"):
					m_EndFlag  = 1;
					CP++;
					break;
					
				case("C"):
					label.text = "";
					m_Cursor_X = 0;
					CP = 0;
					SP++;
					break;
					
				case("z"):
					ret = 0;
					CP++;
					break;
					
				case("2"):
					ret = 2;
					CP++;
					break;
				case("3"):
					ret = 3;
					CP++;
					break;
					
				case("4"):
					ret = 4;
					CP++;
					break;
					
				case("5"):
					ret = 5;
					CP++;
					break;
					
				case("6"):
					ret = 6;
					CP++;
					break;
					
				case("7"):
					ret = 7;
					CP++;
					break;
				
				case("8"):
					ret = 8;
					CP++;
					break;
					
				case("9"):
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
		}else{
			// m_EndFlag is never cleared, so once "E" is read, this call repeats every frame until
			// the scene changes.
			Application.LoadLevel ("Stage_00");
		}
	}
}
