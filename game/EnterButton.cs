/*
 * Moves this object between its start position and a point offset by X and Y, following the linked
 * Button's On flag. It saves or returns to a checkpoint position through per-level PlayerPrefs
 * flags.
 */
using UnityEngine;


public class EnterButton : MonoBehaviour
{
	public GameObject Button;
	
	public float X;
	public float Y;
	public int Mod=1;
	
	private Vector3 delta1;
	private Vector3 delta2;

	private Vector3 velocity= Vector3.zero;
	private Vector3 Pos;
	private int IndLev;
	public float dampTime = 0.15f; 
	
	private float X0;
	private float Y0;
	private float Z0;
	
	// Use this for initialization
	void Start () 
	{
		X0=GetComponent<Transform>().position.x;
		Y0=GetComponent<Transform>().position.y;
		Z0=GetComponent<Transform>().position.z;
		
		Pos=transform.position;
		
		// Both targets are fixed at Start. For example, a start of (2,1,0) with X=3 and Y=0 gives
		// (5,1,0) while the button is on, and (2,1,0) after it turns off if Mod is 1.
		delta1 = new Vector3(X0+X, Y0+Y,Z0);
     	
		delta2 = new Vector3(X0, Y0,Z0);
		
		IndLev=Application.loadedLevel;
     }
	
	
	// Update is called once per frame
	void Update () 
	{		 
   		if (Button.gameObject.GetComponent<Button>().On)
	    {		    
  		if (delta1!=transform.position)		
		transform.position = Vector3.SmoothDamp (transform.position, delta1, ref velocity, dampTime);
		}
		else
		if (Mod==1)
		{
		if (delta2!=transform.position)
 		transform.position = Vector3.SmoothDamp (transform.position, delta2, ref velocity, dampTime);
		}
   
  		if ( PlayerPrefs.GetInt ("Chec"+IndLev) == 1)
	   {
				  
	   Save ();
	  }		
		
	   if ( PlayerPrefs.GetInt ("LoadChecPoint"+IndLev) == 1)
	   {		   
	   Load() ;
	 }		
	}
	
	void Save () 
	{
	Pos=transform.position; 		
	}
	void Load () 
	{
	transform.position = Vector3.SmoothDamp (transform.position, Pos, ref velocity,0.001f);
	}
	
}
