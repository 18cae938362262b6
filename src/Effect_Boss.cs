/*
 * Launches the object along its forward axis at speed on start and destroys it five seconds later.
 */
using UnityEngine;

public class Effect_Boss : MonoBehaviour {
	
	public Vector3 pos;
	public float speed = 5.0f;
	public int damege = 5;
	
	void Start () {
		rigidbody.velocity = transform.forward * speed;
		Destroy(gameObject, 5.0f);		
	}
	
	void Update () {
	
	}
}
