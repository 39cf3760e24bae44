/*
 * Keeps the panel and its Baraban and Str images hidden and unclickable until Get_free_But raises
 * Ent1, then shows all three for 14 s.
 */
using UnityEngine;
using System.Collections;

public class Get_free_Fon : MonoBehaviour 
{	
	public GameObject Button;
    private Get_free_But GB;
	
	public GameObject Baraban;
	
	
	public GameObject Str;
	public bool dt;   
	
		// Use this for initialization
	void Start () 
	{
	GB=Button.gameObject.GetComponent<Get_free_But>();	
		// Alpha 0 hides each image, and raycastTarget false lets clicks pass through it.
		Baraban.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
		Str.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
		GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
		Baraban.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget=false;	
		Str.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget=false;	
		GetComponent<UnityEngine.UI.Image>().raycastTarget=false;	  
	}
	
	
	
		
		// Update is called once per frame
	void Update () 
	{
	// A click shows them at once; dt turns true when the 14 s timer ends and hides them again.
	if (GB.Ent1)
	{	
	 // Ent1 is checked before dt, so a click that arrives in the same frame a timer ends keeps the
	 // panel shown.
	 dt=false;
	 GB.Ent1=false;		 
	 // Each click starts its own 14 s timer and none is cancelled, so whichever timer finishes
	 // first hides the panel.
	 StartCoroutine(HideLater());
		Baraban.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(1f,1f,1f,1f);	
		Str.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(1f,1f,1f,1f);	
		GetComponent<UnityEngine.UI.Image>().color = new Color(1f,1f,1f,1f);
		Baraban.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget=true;	
		Str.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget=true;	
		GetComponent<UnityEngine.UI.Image>().raycastTarget=true;		
	}
	else if (dt)
	{
    dt=false;		
		Baraban.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
		Str.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
		GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);		
		Baraban.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget=false;	
		Str.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget=false;	
		GetComponent<UnityEngine.UI.Image>().raycastTarget=false;		
	}		
	}

    IEnumerator HideLater()
  	 {
	 yield return new WaitForSeconds(14f);		
	 dt=true;
	 } 	
   	
}
