/*
 * Renames its object Kaply and destroys it three seconds later.
 */
using UnityEngine;

public class Kaply : MonoBehaviour {
	
	void Start () {
		gameObject.name = "Kaply";
		Destroy (gameObject, 3f);
	}
}
