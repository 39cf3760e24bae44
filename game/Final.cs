/*
 * Enter(true) notes the time and, when Esc is set, plays the escape sound and arms EscEnter.
 * Update then waits 0.2 s, sets TimeLoad to 1 and Load to -3, and loads the Lading scene.
 */
using UnityEngine;

public class Final : MonoBehaviour 
{
	private float deltaTime=0.2f;  
	private float time1;
	[SerializeField] private AudioClip m_EscSound;
	private AudioSource m_AudioSource;
	public bool Esc;
	private bool EscEnter;
			
     // Use this for initialization
	void Start () 
	{
		 m_AudioSource = GetComponent<AudioSource>();

	}
	
		
		// Update is called once per frame
	void Update () 
	{
	if ( EscEnter &&  Time.time>time1+deltaTime)
		{
		// Cleared first so the load is requested only once.
		EscEnter=false;		
		PlayerPrefs.SetInt ("TimeLoad",1);	
		PlayerPrefs.SetInt ("Load",-3);
		Application.LoadLevel ("Lading");
		}	
	}
	
	void PlayEscSound()
	{
	m_AudioSource.clip = m_EscSound;
	m_AudioSource.Play();    
	}
	
		
	public void Enter (bool enter) 
	{
	if (enter)
	{
	time1=Time.time;		
	if (Esc)
	{
	EscEnter=true;
  	m_AudioSource.clip = m_EscSound;
	m_AudioSource.Play();    
	}
	}
	}	
}
