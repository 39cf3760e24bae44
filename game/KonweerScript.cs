/*
 * Each frame copies the rigidbody's horizontal velocity into the surface effector's speed.
 */
using UnityEngine;

public class KonweerScript : MonoBehaviour {
	
	Rigidbody2D rb2d;
	SurfaceEffector2D SurEf2D;
	public float Speed;
	
	void Start () {
		rb2d = GetComponent<Rigidbody2D> ();
		SurEf2D = GetComponent<SurfaceEffector2D> ();
		gameObject.name = "Konweer";
	}
	void Update () {
		Speed = rb2d.velocity.x;
		SurEf2D.speed = Speed;
	}
}
