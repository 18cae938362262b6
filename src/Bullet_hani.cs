using UnityEngine;

public class Bullet_hani : MonoBehaviour
{
	public GameObject bullet;
	// Use this for initialization
	void Start ()
	{
		// Eighteen bullets, i from 0 to 340 degrees in steps of 20.
		for(int i = 0;i < 360;i += 20)
		{
			transform.rotation = Quaternion.Euler(i, i, 0);
			Instantiate(bullet, transform.position, transform.rotation);
		}
		Destroy(gameObject , 2);

	}
}
