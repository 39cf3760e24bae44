/*
 * The first time an object named player enters this trigger, hides the help sprite and reveals
 * NextHelp, using its UI Image if it has one and its SpriteRenderer otherwise; Ent makes this
 * happen only once.
 */
using UnityEngine;

public class Help : MonoBehaviour 
{			
  	bool Ent;
	public GameObject help;
	public GameObject NextHelp;

	void OnTriggerEnter2D(Collider2D col) 
	{
		if (!Ent)
		{
		if (col.name=="player")
		{		
		Ent=true;	
		help.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,0f,0f,0f);	
		if (NextHelp!=null)
		{		
		if(NextHelp.gameObject.GetComponent<UnityEngine.UI.Image>()!=null)
		NextHelp.gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(1f,1f,1f,1f);	
		else 
		NextHelp.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);			
		}
		}			
		}
	}	
}
