/*
 * Plays scripted dialogue into a UILabel one character per frame, reading control characters
 * inline. @ adds a newline and moves to the next string, B waits for a left click, C clears the
 * label and moves on, and E loads the Endhing scene. The characters a, b, z and the digits 2 to 9
 * are not printed; they set the static ret, which the portrait scripts read each frame.
 */
using UnityEngine;

public class Novel_End : MonoBehaviour
{
	private int m_Flag;
	private int m_EndFlag;
	private int m_KeyWaitFlag;
	public int SP;
	public int CP;

	//メッセージ処理用
	private string moji = string.Empty;
	private int m_Cursor_X;


	//テキスト文字格納用
	private string[] s = new string[]
	{
		"7【ままま】@",
		"aうぃ～@",
		"今日のチェック終わったよ～BC",
		"【ままま】@",
		"ダウンロードしたファイルも@",
		"念入りにしてるしB@",
		"フィッシングサイトも危険告知してるよBC",
		"【マウス】@",
		"bやっと対策ソフトらしくなってきたなB@",
		"それが普通だけどなBC",


		"5【ままま】@",
		"a燃えるぜ、乙女！守るぜ、ＰＣ！BC",
		"【マウス】@",
		"b・・・BC",
		"【ままま】@",
		"a・・・BC",


		"4【マウス】@",
		"b遠隔操作ウィルスなんてあるからBC",
		"自分のＰＣが加害者に使われてB@",
		"冤罪なんて件もあるからBC",
		"【マウス】@",
		"ネットを使うときは慎重にねBC",

		"3【ままま】@",
		"aマスターに被害がいかない様@",
		"がんばりますよBC",
		"【マウス】@",
		"bで隠し事はなんだったの？BC",
		"【ままま】@",
		"a･･･乙女には秘密の一つや二つあるものよBC",
		"【マウス】@",
		"bＦＷが一時的に無効になってたけどBC",
		"【ままま】@",
		"a色んなサイト巡ってたら外れちゃったB@",
		"てへBC",
		"【マウス】@",
		"b笑い事じゃねぇ！BC",
		"9【ままま】@",
		"aご、ごめんなさい～BE"

	};
	public static bool message = true;
	/// <summary>
	/// Keeps its value until another code character changes it, so readers see the same value on
	/// every frame.
	/// </summary>
	public static int ret;



	// Use this for initialization
	void Start()
	{
		ret = 0;
		message = true;
		label = GetComponent<UILabel>();

		label.text = string.Empty;
	}
	UILabel label;
	// Update is called once per frame
	void Update()
	{
		Debug.Log(ScoreLoad._Hiscore.ToString());
		Debug.Log("XX" + PlayerPrefs.GetInt("HiScore"));
		//表示処理
		if (m_EndFlag == 0)
		{
			if (m_KeyWaitFlag == 1)//キー待ち処理
			{
				if (Input.GetMouseButtonDown(0))
				{
					m_KeyWaitFlag = 0;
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
						// 38 is the number of strings in s, so SP wraps to the first.
						if(SP >= 38)
						{
							SP = 0;
						}
						m_Cursor_X = 0;
						label.text += "\n";
						CP = 0;
						break;
					case "a"://待機フラグ
						ret = 1;
						CP++;
						Debug.Log("abc");
						break;
					case "b"://待機フラグ
						ret = 2;
						CP++;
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
					case "z"://待機フラグ
						ret = 0;
						CP++;
						break;
					case "2"://待機フラグ
						ret = 2;
						CP++;
						break;
					case "3"://待機フラグ
						ret = 3;
						CP++;
						break;
					case "4"://待機フラグ
						ret = 4;
						CP++;
						break;
					case "5"://待機フラグ
						ret = 5;
						CP++;
						break;
					case "6"://待機フラグ
						ret = 6;
						CP++;
						break;
					case "7"://待機フラグ
						ret = 7;
						CP++;
						break;
					case "8"://待機フラグ
						ret = 8;
						CP++;
						break;
					case "9"://待機フラグ
						ret = 9;
						CP++;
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
			Application.LoadLevel("Endhing");
		}
	}
}
