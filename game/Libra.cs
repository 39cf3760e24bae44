/*
 * Each frame pulls its object back toward its starting x and y with SmoothDamp, keeping the
 * current z. The tiny dampTime makes the return almost instant.
 */
using UnityEngine;

public class Libra : MonoBehaviour {
	
	float X0;
	float Y0;
	public float dampTime = 0.001f;
	private Vector3 velocity = Vector3.zero;
	void Start () {
		X0 = gameObject.GetComponent<Transform> ().position.x;
		Y0 = gameObject.GetComponent<Transform> ().position.y;
	}
	
	void Update () {
		Vector3 point = new Vector3 (X0, Y0, gameObject.GetComponent<Transform> ().position.z);
		gameObject.transform.position = Vector3.SmoothDamp (gameObject.transform.position, point, ref velocity, dampTime);
	}
}
