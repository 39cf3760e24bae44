/*
 * EnterLoad(true) resets PlayerPrefs ChecPointLog to 0 and holds Ent true for one second; false
 * does nothing.
 */
using UnityEngine;
using System.Collections;

public class LoadChecPoint : MonoBehaviour {

	public bool Ent=false;
	
	public void EnterLoad(bool b){
		if (b) {
			PlayerPrefs.SetInt("ChecPointLog",0);
			StartCoroutine (PulseEnt ());
		}
	}
	IEnumerator PulseEnt (){
		Ent=true;
		yield return new WaitForSeconds (1);
		Ent=false;
	}
}	
