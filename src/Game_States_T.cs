/*
 * Keeps the static stage counter that the other scripts share, and advances it itself only at
 * stages 3 and 6 after a frame delay.
 */
using UnityEngine;

public class Game_States_T : MonoBehaviour {

	public static int sinkou = 0;
	public int _sinkou;
	private int _cnt;
	// Use this for initialization
	void Start () {
		sinkou = 0;
	}
	
	// Update is called once per frame
	void Update () {
		_sinkou = sinkou;
		switch (sinkou) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			// Holds stage 3 for about 121 frames, because the counter advances on the frame after
			// it reaches 120.
			if(_cnt >= 120){
				_cnt = 0;
				sinkou++;
			}else{
				_cnt++;
			}
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			if(_cnt >= 120 * 3){
				_cnt = 0;
				sinkou++;
			}else{
				_cnt++;
			}
			break;
		case 7:
			break;
		case 8:
			break;
		}

	}
}
