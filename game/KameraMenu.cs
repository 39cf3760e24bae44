/*
 * Has no behaviour; both Unity callbacks are empty.
 */
using UnityEngine;

public class KameraMenu : MonoBehaviour {
	
	

	void Start () {
		
	}
	
	void Update () {
		
	}
}
