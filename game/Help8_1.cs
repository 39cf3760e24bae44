/*
 * Starts this UI image transparent. Once the Checpoint's Chec flag is true, it copies the
 * checkpoint button image's color onto it every frame, so it follows any later change to that
 * color.
 */
using UnityEngine;

public class Help8_1 : MonoBehaviour 
{			
	bool Ent1;
	bool Ent2;
	
	public GameObject ChecPointB;	
	public GameObject ChecPoint;
	
	private Checpoint ChP;	
	private LoadChecPoint LoadChP;	

	private UnityEngine.UI.Image Img1;	
	private UnityEngine.UI.Image Img2;
		
	// Use this for initialization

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
