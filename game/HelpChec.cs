/*
 * Hides the help sprite once this level's Chec PlayerPrefs flag equals 1; Ent then stops any
 * further checks.
 */
using UnityEngine;

public class HelpChec : MonoBehaviour 
{		
public GameObject help;
bool Ent;
	
	// Update is called once per frame
	void Update () 
	{
	if (!Ent)
	{
		if (PlayerPrefs.GetInt ("Chec" + Application.loadedLevel) == 1)
        {		    
		Ent=true;	
		help.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,0f,0f,0f);	         
        }  
	}		  
	}	
}
