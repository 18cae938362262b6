using System.Collections.Generic;

using UnityEngine;

public class Cube_Create : MonoBehaviour
{
	public GameObject pop_enemy;	//生成するオブジェクト
	public GameObject obstacle;	//生成するオブジェクト
	public int pop_Interval;	//ポップする間隔
	public int _interval;		//ポップする間隔を決める変数
	public int Start_Poped;
	public int max_Pop_Count;	//ポップする最大数
	public int max_break_Count;
	int _Count = 0;					//ポップした数

	public List<GameObject> MyList;

	// Use this for initialization
	void Start ()
	{
		// Start spawns Start_Poped enemies at random points inside the object's x and z scale,
		// centred on its position at its own height.
		Vector3 _pos;	//ポジションを入れてく変数
		//Startでポップするのに使う
		for(int i = 0 ; i < Start_Poped ; i++)
		{
			float x = Random.Range(transform.localScale.x/-2, transform.localScale.x/2);
			float z = Random.Range(transform.localScale.z/-2, transform.localScale.z/2);
			_pos = new Vector3(x , 0 , z);
			_pos += this.transform.position;
			Instantiate(pop_enemy, _pos, Quaternion.identity);
			// Start-up spawns count toward max_Pop_Count, as the ones in Update do.
			_Count ++;
		}
		
	}

	// Update is called once per frame
	int Update ()
	{
		//一定間隔で一定数敵をポップを作成する
		if(pop_Interval < _interval && _Count < max_Pop_Count)
		{
			float x = Random.Range(transform.localScale.x/-2, transform.localScale.x/2);
			float z = Random.Range(transform.localScale.z/-2, transform.localScale.z/2);
			Vector3 _pos = new Vector3(x , 0 , z);
			_pos += this.transform.position;
			Instantiate(pop_enemy, _pos, Quaternion.identity);
			_Count ++;
			_interval = 0;
			
		}
		else
		{
			_interval ++;
		}

		return 1;
	}
	
	void Destory_Block()
	{
		
	}
}
