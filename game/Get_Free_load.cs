/*
 * Ent waits 0.5 s and then loads the GetFree scene; each call starts its own coroutine.
 */
using UnityEngine;
using System.Collections;

public class Get_Free_load : MonoBehaviour 
{			
	public void Ent () 
	{		
	StartCoroutine(LoadGetFree());  
		
	}
	
	IEnumerator LoadGetFree()
  	 {
	 yield return new WaitForSeconds(0.5f);
  	 Application.LoadLevel ("GetFree");
	 } 	
}
