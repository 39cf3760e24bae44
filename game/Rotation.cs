/*
 * Spins the object by Spid degrees around z on every physics step.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

    public float Spid = 1f;

	void Start () {
	
	}

	void FixedUpdate () {
        // The rate per second depends on the fixed timestep.
        transform.Rotate(new Vector3(0, 0, Spid));
    }
}
