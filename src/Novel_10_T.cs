/*
 * Watches the stage and, at stage 1, 4 or 7, raises it to 2, 5 or 8 and spawns the dialogue prefab
 * as a child at unit scale. Raising the stage first stops a second spawn on the next frame and
 * lets Novel_0T's Start pick the matching script.
 */
using UnityEngine;

public class Novel_10_T : MonoBehaviour {
	
	public GameObject novel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (Game_States_T.sinkou.ToString());

		if (Game_States_T.sinkou == 7) {
			Game_States_T.sinkou = 8;
			GameObject dialogue = (GameObject)Instantiate(novel, transform.position, transform.rotation);
			dialogue.transform.parent = this.transform;
			dialogue.transform.localScale = new Vector3(1,1,1);
		}
		if (Game_States_T.sinkou == 4) {
			Game_States_T.sinkou = 5;
			GameObject dialogue = (GameObject)Instantiate(novel, transform.position, transform.rotation);
			dialogue.transform.parent = this.transform;
			dialogue.transform.localScale = new Vector3(1,1,1);
		}	
		if (Game_States_T.sinkou == 1) {
			Game_States_T.sinkou = 2;
			GameObject dialogue = (GameObject)Instantiate(novel, transform.position, transform.rotation);
			dialogue.transform.parent = this.transform;
			dialogue.transform.localScale = new Vector3(1,1,1);
		}	
	}
}
