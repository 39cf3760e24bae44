/*
 * Runs the parts of a level-complete panel, each chosen by its GameObject name: the target and
 * finish time texts, a retry button, a NextLevel button and the mel or pen reward icon. Every
 * instance resets TimeWiner to 0 in Start. Once another script stores a positive TimeWiner, Update
 * starts WinLater, which calls Win after 2.5 s. Win records level progress, grants one Mel or Pen
 * for finishing under TimeWin, fills in the result text and makes each element visible and
 * clickable.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class ChecTime : MonoBehaviour {
	Animator anim;
	public bool AniMel;
	public int mel,pen;
	float time1,deltaTime=0.2f;
	public float TimeWin;
	bool ChecTimer,TimerWin,Retru;
	bool EnterRetru,One;
	[SerializeField] private AudioClip m_ClickSound;
	[SerializeField] private AudioClip m_AnimSound;
	AudioSource m_AudioSource;
	bool On=true;
	// Use this for initialization
	void Start () {
		gameObject.AddComponent<AudioSource>();
		m_AudioSource = GetComponent<AudioSource>();
		anim = GetComponent<Animator> ();
		
		if (name == "TimerWin") {
			TimerWin = true;
			GetComponent<Text>().text = "Time Win: "+TimeWin;
		}
		if (name == "TimerChec") {
			ChecTimer=true;
			GetComponent<Text>().text = "Hour Time: "+PlayerPrefs.GetFloat("TimeWiner");
			// The reward icons read this value in their first Update, after every Start has run,
			// so they see it whatever order the Starts ran in.
			PlayerPrefs.SetFloat("TimeWin",TimeWin);
		}
		if (name == "RetruWin") {
			
			Retru = true;
		}
		PlayerPrefs.SetFloat ("TimeWiner", 0);
		
		if (name == "mel") {
			anim.SetBool("MelOn",true);
			AniMel=true;
			GetComponent<Image> ().raycastTarget = false; 
		}
		if (name == "pen") {
			anim.SetBool("MelOn",true);
			AniMel=true;
			GetComponent<Image> ().raycastTarget = false; 
		}
		
		// Snapshots the counts so Win can tell whether an award has already been added since this
		// scene started.
		mel = PlayerPrefs.GetInt ("Mel");
		pen = PlayerPrefs.GetInt ("Pen");
	}
	
	void Update () {
		
		if (!One) {
			if (name == "mel") {
				TimeWin = PlayerPrefs.GetFloat ("TimeWin");
				One=true;
			}
			if (name == "pen") {
				TimeWin = PlayerPrefs.GetFloat ("TimeWin");
				One=true;
			}
		}
		
		// On stays true until Win runs, so each frame of the 2.5 s wait starts another WinLater;
		// the mel/pen snapshot and the MelPllys flag keep the extra Win calls from awarding twice.
		if (On && PlayerPrefs.GetFloat ("TimeWiner")>0) {
			StartCoroutine(WinLater());
		}
		if (EnterRetru&&Time.time>time1+deltaTime) {
			
			Application.LoadLevel(Application.loadedLevel);
			EnterRetru=false;
		}
	}
	
	
	
	
	public void Enter()
	{	
		
		// Restores the time scale so Time.time advances and the 0.2 s delay before the reload in
		// Update can elapse.
		Time.timeScale=1;
		time1 = Time.time;
		
		if (Retru) {
			PlayerPrefs.SetInt("StopTime",1);
			EnterRetru=true;
			m_AudioSource.clip = m_ClickSound;
			m_AudioSource.Play();
		}
		
		if (gameObject.name=="NextLevel") {PlayerPrefs.SetInt("NextLevel",1);}
	}
	
	void PlayClickSound()
	{
		m_AudioSource.clip = m_ClickSound;
		m_AudioSource.Play();
	}
	
	void PlayAnimSound()
	{
		m_AudioSource.clip = m_AnimSound;
		m_AudioSource.Play();
	}
	
	
	void Win()
	{
		
		// Keeps level_id at the larger of its stored value and this level index.
		if (PlayerPrefs.GetInt ("level_id")<Application.loadedLevel) {
			PlayerPrefs.SetInt("level_id",Application.loadedLevel);
		}
		
		// Awards only when finishing faster than the target, e.g. TimeWin 60 and TimeWiner 45. The
		// mel and pen icons share one MelPllys flag per level, so once it is set neither icon
		// awards again for that level.
		if (PlayerPrefs.GetFloat ("TimeWiner") < TimeWin) {
			if(mel==PlayerPrefs.GetInt("Mel") && PlayerPrefs.GetInt("MelPllys"+Application.loadedLevel)==0 && name=="mel")
			{
				PlayerPrefs.SetInt("Mel",PlayerPrefs.GetInt("Mel")+1);
				PlayerPrefs.SetInt("MelPllys"+Application.loadedLevel,1);
				anim.SetBool("MelOn",false);
				AniMel=false;
				m_AudioSource.clip = m_AnimSound;
				m_AudioSource.Play();
			}
			if(pen==PlayerPrefs.GetInt("Pen") && PlayerPrefs.GetInt("MelPllys"+Application.loadedLevel)==0 && name=="pen")
			{
				PlayerPrefs.SetInt("Pen",PlayerPrefs.GetInt("Pen")+1);
				PlayerPrefs.SetInt("MelPllys"+Application.loadedLevel,1);
				anim.SetBool("MelOn",false);
				AniMel=false;
				m_AudioSource.clip = m_AnimSound;
				m_AudioSource.Play();
			}
		}
		
		
		if (ChecTimer) {
			if(Application.loadedLevel<26)
			{
				GetComponent<Text>().text = "Time Win: "+TimeWin+"\n"+"Hour Time: "+PlayerPrefs.GetFloat ("TimeWiner")+"\n\nMel: "+PlayerPrefs.GetInt("Mel");
			}
			else
			{
				GetComponent<Text>().text = "Time Win: "+TimeWin+"\n"+"Hour Time: "+PlayerPrefs.GetFloat ("TimeWiner")+"\n\nPen: "+PlayerPrefs.GetInt("Pen");	
			}
		}
		if (name == "TimerWin" || name == "TimerChec") {
			if(Application.loadedLevel>=26)
			{
				GetComponent<Text>().color = new Color (0.0078f, 0.019f, 0.2588f, 1);
			}
			else
			{
				GetComponent<Text>().color = new Color (1, 1, 1, 1);
			}
			GetComponent<Text> ().raycastTarget = true;
		} else {
			GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			GetComponent<Image> ().raycastTarget = true; 
		}
		
		
		
		
		On = false;
	}
	
	IEnumerator WinLater()
	{
		yield return new WaitForSeconds(2.5f);
		Win ();
	}
	
	
	
	
}
