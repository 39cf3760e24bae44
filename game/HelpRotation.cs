/*
 * Spins the object 7 degrees about Y each physics step.
 */
using UnityEngine;

public class HelpRotation : MonoBehaviour {
	
	private float Spid=7f;
	
	void Start () {
	
	}
	void FixedUpdate(){
		transform.Rotate(new Vector3(0, Spid, 0));
	}
}
