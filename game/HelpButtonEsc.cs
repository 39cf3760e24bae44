/*
 * Enter stores its argument in the public esc field.
 */
using UnityEngine;

public class HelpButtonEsc : MonoBehaviour 
{		
public bool esc;

	public void Enter (bool b) 
	{			
	esc=b;
	}
}
