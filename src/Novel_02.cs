/*
 * Types dialogue into a UILabel one character per frame. Start copies one of two scripts into s,
 * chosen by Game_States.sinkou. Special characters in the strings act as commands: "@" starts a
 * new label line, "C" clears the label, "B" waits for a mouse click and "E" ends the script.
 * Lowercase a and b and the digits set the static ret, which the portrait scripts read each frame.
 * After "E" the script advances sinkou and destroys its own object.
 */
using UnityEngine;

public class Novel_02 : MonoBehaviour {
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
	/// Holds 26 entries, the same length as both scripts, so the copy loops in Start fill it
	/// exactly.
	/// </summary>
	private string[] s = new string[26];
	private string[] s_3_0 ={
		"7【ままま】@",
		"aやっぱり、あんたかB@",
		"仏の顔を三度までという@",
		"名セリフを知らないのかよBC",
		"b【ウィルス】@",
		"これから見せるのが俺の本気だB@",
		"ネットの藻屑となるがいいBC",
		"a【ままま】@",
		"a最終決戦と受け取っていいのねB@",
		"こっちも本気を出してあげるBC",
		"b【ウィルス】@",
		"準備はいいか、俺は出来てるBC",
		"a【ままま】@",
		"a燃えるぜ、乙女！守るぜ、ＰＣ！BC",
		"b【ウィルス】@",
		"b・・・BC",
		"a【ままま】@",
		"・・・BC",
		"b【ウィルス】@",
		"bその台詞もこれで最後だBE",
		"",
		"",
		"",
		"",
		"",
		""
	};
	
	private string[] s_3_1 ={
		"a【ままま】@",
		"やったか！BC",
		"【ままま】@",
		"･･･BC",
		"【ままま】@",
		"･･･BC",
		"【ままま】@",
		"3終わったっぽいなBC",
		"b【ウィルス】@",
		"俺はウィルスの中でも最弱…B@",
		"第二第三のウィルスがお前を狙ってるぞ…BC",
		"a【ままま】@",
		"へいへいB@",
		"んじゃま、デリートしたげるBC",
		"b【ウィルス】@",
		"･･･軽いなB@",
		"見事な仕事だと関心はするがB@",
		"どこもおかしくはない･･･BC",
		"a【ままま】@",
		"4次の仕事があるんでねBC",
		"a【ままま】@",
		"ばいなら～BC",
		"a【ままま】@",
		"a・・・BC",
		"a【ままま】@",
		"7おわった･･･BE"
	};

	
	// Use this for initialization
	void Start () {
		ret = 0;
		message = true;
		int i;
		
		// Progress value 3 selects the first script, and any other value selects the second.
		if(Game_States.sinkou == 3){
		for(i = 0; i < 26; i++){
			s[i] = s_3_0[i];
		}
		}else{
			for(i = 0; i < 26; i++){
				s[i] = s_3_1[i];
		}
		}
		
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
				
				// SP is the script line and CP is the character within it. Each line the script
				// reaches ends in "@", "C" or "E", so these commands reset or stop CP before it
				// runs past the end.
				moji = s[SP].Substring(CP,1);
				
				switch(moji){
					
				
				case("@"):
					SP++;
					
					if(SP >= 26){
						SP = 0;
					}
					m_Cursor_X = 0;
					label.text = label.text + "\n";
					CP = 0;
					break;
					
				case("a"):
					// Sets ret to 1, which the paired portrait scripts read to slide a character.
					// The value stays in place until another command replaces it.
					ret = 1;
					CP++;
					break;
					
				case("b"):
					ret = 2;
					CP++;
					break;
					
				case("B"):
					m_KeyWaitFlag = 1;
					CP++;
					break;
					
				case("E"):
					m_EndFlag  = 1;
					CP++;
					break;
					
				// "C" clears the label and moves on, while "@" only adds a line break.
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
			// For example, 3 becomes 4 when the first script ends.
			Game_States.sinkou ++;
			Destroy(gameObject);
		}
	}
}
