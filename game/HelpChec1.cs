/*
 * Copies Ob's Text color onto this Text every frame, so the two change together.
 */
using UnityEngine;

public class HelpChec1 : MonoBehaviour 
{	
    public GameObject Ob;	
	private UnityEngine.UI.Text Txt1;
	private UnityEngine.UI.Text Txt2;
	
	void Start () 
	{
	Txt1=GetComponent<UnityEngine.UI.Text>();
	Txt2=Ob.GetComponent<UnityEngine.UI.Text>();	
	}	
	
	void Update () 
	{
	Txt1.color = Txt2.color;

	}	
	
}
