/*
 * Runs a reward wheel. A click flagged by Get_free_But shows an ad. Once the ad has closed, the
 * wheel spins to a random sector, and 13 s later that sector's prize is added to the Mel or Pen
 * PlayerPrefs count and the scene reloads. FixedUpdate turns the wheel while rot is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements ;	
public class Get_free : MonoBehaviour 
{
    public GameObject Button;
    private Get_free_But GB;
	public GameObject Fon;
    private Get_free_Fon F;	
	
   public	float n;
	private int Mel;  
    public	float Rot;
	private bool rot;		
	private float dRot;	

    private bool schow;
    private bool schow1;
    private bool nagr;
    private bool nagr1;
	
	
	
     // Use this for initialization
	void Start () 
	{
	GB=Button.gameObject.GetComponent<Get_free_But>();	
	F=Fon.gameObject.GetComponent<Get_free_Fon>();			
	}
	
	
	
		
		// Update is called once per frame
	void Update () 
	{
	 if ( GB.Ent)
	 {
	 GB.Ent=false;		 
	 // Zeroing Rot also makes the check below clear rot, which stops any spin still running.
	 Rot=0f;
     schow=false;
     schow1=false;
     nagr=true;
     nagr1=false;		
		ShowAd ();
	 }
	 
	 if (Rot == 0f)
	 {   
	 rot=false;		
	 }


     // schow1 only turns true 0.5 s after Show is called, so the ad has that long to start before
     // isShowing is tested. If no ad was ready, schow stays false and nothing follows.
     if (schow && schow1 && nagr && !nagr1 && !Advertisement.isShowing)
     {   
      nagr1=true;
      schow1=false;
      schow=false;
      nagr=false;
     }

     if (nagr1==true)
     {
     nagr1=false;		 
     Rotation(); 
	 StartCoroutine(AwardPrize());
     }

	}
	
	
		void FixedUpdate () 
	{
	if (rot)
	{  
	// Each step turns by 1% of the remaining angle, so the spin slows steadily: from 1845 the
	// first step is 18.45° and leaves 1826.55.
	dRot=Rot/100f;	
	Rot-=dRot;
	transform.Rotate (new Vector3 (0, 0,dRot));
	}
	}
	
    public void ShowAd () 
    {
    if (Advertisement.IsReady ()) 
    {
    schow=true;
    StartCoroutine(AllowSpin());
    Advertisement.Show (); 
    } 
	}
	
	IEnumerator AwardPrize()
  	 {
	 yield return new WaitForSeconds(13f);		
        if (n>=0f&&n<=3f)
        {
		PlayerPrefs.SetInt ("Mel", PlayerPrefs.GetInt ("Mel")+30);				
        }
        else if (n>3f&&n<=6f)
        {
		PlayerPrefs.SetInt ("Pen", PlayerPrefs.GetInt ("Pen")+30);				
        } 
		
        if (n>6f&&n<=23f)
        {
		PlayerPrefs.SetInt ("Mel", PlayerPrefs.GetInt ("Mel")+2);				
        }
        else if (n>23f&&n<=40f)
        {
		PlayerPrefs.SetInt ("Pen", PlayerPrefs.GetInt ("Pen")+2);				
        } 
		
        if (n>40f&&n<=55f)
        {
		PlayerPrefs.SetInt ("Mel", PlayerPrefs.GetInt ("Mel")+3);				
        }
        else if (n>55f&&n<=70f)
        {
		PlayerPrefs.SetInt ("Pen", PlayerPrefs.GetInt ("Pen")+3);				
        } 
		 
        if (n>70f&&n<=85f)
        {
		PlayerPrefs.SetInt ("Mel", PlayerPrefs.GetInt ("Mel")+5);				
        }
        else if (n>85f&&n<=100f)
        {
		PlayerPrefs.SetInt ("Pen", PlayerPrefs.GetInt ("Pen")+5);				
        }	

     	 Application.LoadLevel (Application.loadedLevel);
 	 } 	
	
	void Rotation()
	{
	// n lies between 0 and 100. The bands cover 3, 3, 17, 17, 15, 15, 15 and 15 percent, and n is
	// kept so AwardPrize can pay the matching prize 13 s later.
	n=Random.value*100;
		
        if (n>=0f&&n<=3f)
        {
		Rot=225f;				
        }
        else if (n>3f&&n<=6f)
        {
		Rot=0f;				
        } 
		
        if (n>6f&&n<=23f)
        {
		Rot=135f;				
        }
        else if (n>23f&&n<=40f)
        {
		Rot=270f;				
        } 
		
        if (n>40f&&n<=55f)
        {
		Rot=45f;				
        }
        else if (n>55f&&n<=70f)
        {
		Rot=180f;				
        } 
		 
        if (n>70f&&n<=85f)
        {
		Rot=315f;				
        }
        else if (n>85f&&n<=100f)
        {
		Rot=90f;				
        } 		
		
	 // The extra 1800 adds five full turns; for example, n = 50 falls in 40–55, which gives Rot
	 // 1845 and later 3 Mel.
	 Rot+=1800f;		
	 rot=true;	
	}
	
	IEnumerator AllowSpin()
  	 {
	   yield return new WaitForSeconds(0.5f);		
	   schow1=true;
	} 	
}
