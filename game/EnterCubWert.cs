/*
 * Shows this UI image, opaque and clickable, only while the Kruk's Cub flag is set, and lets a
 * click toggle the Kruk's CubK flag.
 */
using UnityEngine;

public class EnterCubWert : MonoBehaviour 
{
  	public GameObject Kruk;

	private Kruk K;    
    private UnityEngine.UI.Image Img;	
    	
	
	// Use this for initialization
	void Start () 
	{
	 K=Kruk.GetComponent<Kruk>();
	 Img=GetComponent<UnityEngine.UI.Image>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	if ( K.Cub)
	{
	Img.color = new Color(1,1,1,1);   
	Img.raycastTarget=true;
	}
	else
	{
	Img.color = new Color(0,0,0,0);  	
	Img.raycastTarget=false;
	}	
			
	}
	
	public void Enter ()
	{
	if (!K.CubK)
    {
	K.CubK=true;
	}
	else
	K.CubK=false;
	} 
}
