using UnityEngine;

public class Game_States : MonoBehaviour {

	public static int sinkou = 0;
	public int _sinkou;
	// ボス戦前後の会話 (Stage_01 は Novel_01、Stage_02 は Novel_02)。会話のないステージでは空。
	public GameObject novel;
	// Use this for initialization
	void Start () {
		sinkou = 0;
		Emitter._boss_flag = 0;
	}
	
	// Update is called once per frame
	void Update () {
		_sinkou = sinkou;
		// The bosses set 2 when they appear and 5 when they fall; the dialogue adds 1 when it ends.
		switch (sinkou) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			if(novel){
				sinkou = 3;
				Instantiate(novel, transform.position, transform.rotation);
			}else{
				sinkou = 4;
			}
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			Emitter._boss_flag = 4;
			if(novel){
				sinkou = 6;
				Instantiate(novel, transform.position, transform.rotation);
			}else{
				sinkou = 7;
			}
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			break;
		}

	}
}
