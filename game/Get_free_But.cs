/*
 * Enter raises Ent and Ent1 at most once per 10 s, because dt blocks further clicks until Cooldown
 * sets it back.
 */
using UnityEngine;
using System.Collections;

public class Get_free_But : MonoBehaviour 
{	
	
		
	public bool Ent;
	public bool dt=true;
	public   bool Ent1;
		
	public void Enter () 
	{
	if (dt)
	{		 
 	Ent=true;
	Ent1=true;
    dt=false;    
	StartCoroutine(Cooldown());
	}
	}
	
    IEnumerator Cooldown()
  	 {
	 yield return new WaitForSeconds(10f);		
	 dt=true;
	 } 
	
	
	
	
	
}
