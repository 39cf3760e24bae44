/*
 * Keeps this UI image transparent until the Checpoint's Chec flag is set, then copies the
 * checkpoint button image's color onto it every frame.
 */
using UnityEngine;

public class Help8 : MonoBehaviour 
{			
	public GameObject ChecPointB;	
	public GameObject ChecPoint;
	
	private Checpoint ChP;	
	private UnityEngine.UI.Image Img1;	
	private UnityEngine.UI.Image Img2;

	void Start () 
	{
	Img1=GetComponent<UnityEngine.UI.Image>();
	Img2=ChecPointB.gameObject.GetComponent<UnityEngine.UI.Image>();
		
	Img1.color = new Color(0,0,0,0);	
	ChP=ChecPoint.gameObject.GetComponent<Checpoint>();
	}	
	
	void Update()
	{
	if ( ChP.Chec)
	{	
	Img1.color = Img2.color;	
	}		
	}	
}
