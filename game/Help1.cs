/*
 * At Start, shows the help1 sprite and makes help2, help3 and help4 transparent; each object must
 * carry the component type used for it here.
 */
using UnityEngine;

public class Help1 : MonoBehaviour 
{			
	public GameObject help1;
	public GameObject help2;
	public GameObject help3;
	
	public GameObject help4;
	 	
	void Start () 
	{
	help1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
	help2.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
	help3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,0f,0f,0f);	
	help4.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0f,0f,0f,0f);	
  }	
  		
}
