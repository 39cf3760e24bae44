/*
 * Drives a Yes or No button shown after the player dies. A click records the time, plays a click
 * sound and turns the button's animation on. Update acts once deltaTime has passed and turns the
 * animation off after 0.05 s. Yes spends one Mel (levels below 26) or one Pen (26 and up), and if
 * the checkpoint has been reached it revives the player and raises a 0.5 s LoadChecPoint pulse for
 * the level; No reloads the level.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChecPointLog1 : MonoBehaviour{
	public GameObject Player,CP;
	GameObject ChecPoint;
	Checpoint ChPoint;
	bool Ch;
	bool Action,Yes,No;
	float time1,deltaTime= 0.01f;
	bool YesEnter,NoEnter;
	[SerializeField] private AudioClip m_ClickSound;
	[SerializeField] private AudioClip m_CPSound;
	AudioSource m_AudioSource;
	Animator anim;
	int IndLev;
	// Use this for initialization
	void Start () {
		// Checpoint renames itself to this in Awake, which runs before this Start, so the lookup
		// finds it; with no checkpoint in the scene ChPoint stays null and Ch stays false.
		ChecPoint = GameObject.Find ("ChecPoint123");
		if (ChecPoint) {
			ChPoint = ChecPoint.gameObject.GetComponent<Checpoint> ();

		}              
		
		IndLev = Application.loadedLevel;
		gameObject.AddComponent<AudioSource>();
		m_AudioSource = GetComponent<AudioSource>();
		anim = GetComponent<Animator> ();

		if (gameObject.name == "Yes") {
			Yes = true;
			anim.SetBool ("On", false);
		}
		if (gameObject.name == "No") {
			No = true;
			anim.SetBool ("On", false);
		}

		// Clears the respawn offset and any leftover load pulse for this level index on every
		// scene load.
		PlayerPrefs.SetFloat ("DeltaTimeGame", 0);
		PlayerPrefs.SetInt ("LoadChecPoint"+Application.loadedLevel,0);
	}
	
	// Update is called once per frame
	void Update () {
		if (ChPoint) {
			if(!Ch)
			{
				// Latches once the checkpoint has been activated, so later changes to Chec do not
				// matter here.
				if(ChPoint.Chec) Ch=true;
			}
		}
		if (YesEnter&&Time.time>time1+deltaTime) {
			YesEnter=false;
			if(IndLev<26)
			{
				if(PlayerPrefs.GetInt("Mel")>=1)
				{
					if(Ch)
					{
						StartCoroutine(PulseLoadChecPoint());
						Player.GetComponent<CharacterController1>().dead=false;
						// Stores the time spent since the checkpoint was recorded, e.g. ChecTime
						// 12 and timeSinceLevelLoad 30 give 18.
						PlayerPrefs.SetFloat("DeltaTimeGame",Time.timeSinceLevelLoad-PlayerPrefs.GetFloat("ChecTime"));
						PlayerPrefs.SetInt ("ChecPointLog",1);
						PlayerPrefs.SetInt("Mel",PlayerPrefs.GetInt("Mel")-1);
					}
					else{PlayerPrefs.SetInt ("ChecPointLog",1);}
				}
				else
				{
					// With no Mel left, ChecPointLog and Failed are set and TimeFail records when;
					// the player is not revived.
					PlayerPrefs.SetInt("ChecPointLog",1);
					PlayerPrefs.SetInt("Failed",1);
					PlayerPrefs.SetFloat("TimeFail",Time.time);
				}
			}
			if(IndLev>=26)
			{
				if(PlayerPrefs.GetInt("Pen")>=1)
				{
					if(Ch)
					{
						StartCoroutine(PulseLoadChecPoint());
						Player.GetComponent<CharacterController1>().dead=false;
						PlayerPrefs.SetFloat("DeltaTimeGame",Time.timeSinceLevelLoad-PlayerPrefs.GetFloat("ChecTime"));
						PlayerPrefs.SetInt ("ChecPointLog",1);
						PlayerPrefs.SetInt("Pen",PlayerPrefs.GetInt("Pen")-1);
					}
					else{PlayerPrefs.SetInt ("ChecPointLog",1);}
				}
				else
				{
					PlayerPrefs.SetInt("ChecPointLog",1);
					PlayerPrefs.SetInt("Failed",1);
					PlayerPrefs.SetFloat("TimeFail",Time.time);
				}
			}
		
		}
		if (NoEnter&&Time.time>time1+deltaTime) {
			// The PlayerPrefs write comes before LoadLevel, so the reloaded scene can read
			// ChecPointLog as 1.
			PlayerPrefs.SetInt ("ChecPointLog",1);
			NoEnter=false;
			Application.LoadLevel(Application.loadedLevel);
		}

		if (Time.time > time1+0.05f) {
			anim.SetBool("On",false);
		}
	}
	void PlayClickSound()
	{
		m_AudioSource.clip = m_ClickSound;
		m_AudioSource.Play();
	}

	void OnMouseUp()
	{
		time1 = Time.time;
		if (Yes) {
			m_AudioSource.clip = m_ClickSound;
			m_AudioSource.Play();
			YesEnter=true;
			anim.SetBool("On",true);
		}
		if (No) {
			
			m_AudioSource.clip = m_ClickSound;
			m_AudioSource.Play();
			NoEnter=true;
			anim.SetBool("On",true);
		}
	}

	IEnumerator PulseLoadChecPoint()
	{
		// Door1 polls this key each frame and restores its saved state while it is 1; Checpoint
		// also refuses to record a new activation during the pulse.
		PlayerPrefs.SetInt("LoadChecPoint"+IndLev,1);
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("LoadChecPoint"+IndLev,0);
	}
	

}
