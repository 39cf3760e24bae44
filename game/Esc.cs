/*
 * After a 0.5 s delay, stores -2 under the Load key and loads the Lading scene.
 */
using UnityEngine;
using System.Collections;

public class Esc : MonoBehaviour 
{			
	public void Ent () 
	{
	
	StartCoroutine(LoadMenu());  
		
	}
	
	IEnumerator LoadMenu()
  	 {
	 yield return new WaitForSeconds(0.5f);
  	 PlayerPrefs.SetInt ("Load",-2);
	 Application.LoadLevel ("Lading");
	 } 	
}
