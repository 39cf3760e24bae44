/*
 * At Start, shows the help1 sprite and makes the other five hints transparent.
 */
using UnityEngine;

public class Help2 : MonoBehaviour 
{	
	public GameObject help1;
	public GameObject help2;
	public GameObject help3;
	public GameObject help3_1;
	public GameObject help4;
	public GameObject help5;
	
	void Start () 
	{
	// help2 and help5 are UI Images and the rest are SpriteRenderers; if an object lacks the
	// expected component, Start fails at that line.
	help1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
	help2.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
	help3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,0f,0f,0f);
	help3_1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,0f,0f,0f);
	help4.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,0f,0f,0f);	
	help5.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
	  
  	}	
  		
}
