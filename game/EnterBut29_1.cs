/*
 * Slides this object toward B while the linked Button's On flag is set, otherwise back toward A
 * when Mod is 1; any other Mod value leaves it where it stopped. Per-level PlayerPrefs flags make
 * it record its position as a checkpoint and return there.
 */
using UnityEngine;


public class EnterBut29_1 : MonoBehaviour
{

	public GameObject Button;
	public GameObject A;
	public GameObject B;
	public int Mod=1;
	private Vector3 delta1;
	private Vector3 delta2;
	private Transform Tr;  
	private Transform TrB; 
	
	/// <summary>
	/// Every SmoothDamp call here shares this velocity, so a change of target continues from the
	/// current speed.
	/// </summary>
	private Vector3 velocity= Vector3.zero;
	private Vector3 Pos;
	private int IndLev;
	public float dampTime = 0.15f; 
	
	private Button But;  
	
	
	void Start () 
	{
		Tr=A.GetComponent<Transform>();
		TrB=B.GetComponent<Transform>();
		But=this.Button.gameObject.GetComponent<Button>();
		IndLev=Application.loadedLevel;		
		Pos=transform.position;
     }

	// Update is called once per frame
	void Update () 
	{		 
  		if (But.On)
	    {		  
		delta1=TrB.position;
		if (delta1!=transform.position)	   			
		transform.position = Vector3.SmoothDamp (transform.position, delta1, ref velocity, dampTime);
		}
		else 		
		if (Mod==1)
		{
		delta2=Tr.position;
		if (delta2!=transform.position)	
		transform.position = Vector3.SmoothDamp (transform.position, delta2, ref velocity, dampTime);
		}
   
   	// While this level's Chec flag is 1, Save runs every frame, so Pos keeps tracking the current
   	// position.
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
	// A smooth time of 0.001 s puts the object almost exactly on Pos within a single frame.
	transform.position = Vector3.SmoothDamp (transform.position, Pos, ref velocity,0.001f);
	}
}
