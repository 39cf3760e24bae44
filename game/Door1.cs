/*
 * A door that opens when the player collides with it holding at least one key, spending that key.
 * It copies its open state and collider trigger setting on the first Chec pulse from Checpoint. It
 * puts them back whenever ChecPointLog1 raises the LoadChecPoint pulse.
 */
using UnityEngine;
using System.Collections;

public class Door1 : MonoBehaviour {
	Animator anim;
	[SerializeField] private AudioClip m_DoorSound;
	AudioSource m_AudioSource;
	
	bool save,load;
	int IndLev;
	
	// Use this for initialization
	void Start () {
		anim=GetComponent<Animator>();
		anim.SetBool("Bool1",false);
		m_AudioSource = GetComponent<AudioSource>();
		IndLev = Application.loadedLevel;
	}
	
	void PlayTableSound()
	{
		m_AudioSource.clip = m_DoorSound;
		m_AudioSource.Play();
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.name == "player" && col.gameObject.GetComponent<CharacterController1>().key > 0) {

			anim.SetBool("Bool1",true);
			GetComponent<BoxCollider2D>().isTrigger=true;	
			col.gameObject.GetComponent<CharacterController1>().key=col.gameObject.GetComponent<CharacterController1>().key-1;
			m_AudioSource.clip = m_DoorSound;
			m_AudioSource.Play();
		}	
		
	}
	
	bool Open;
	public bool trig;
	// Update is called once per frame
	void Update () {
		// save is never cleared, so only the first activation in this scene is captured.
		if (!save && PlayerPrefs.GetInt ("Chec" + IndLev) == 1) {
			Save();
		}
		// load stays true for 0.5 s after a restore, matching the pulse length, so one pulse
		// restores once.
		if (!load && PlayerPrefs.GetInt ("LoadChecPoint" + IndLev) == 1) {
			Load();
		}
	}
	
	void Save()
	{
		save = true;
		Open = anim.GetBool ("Bool1");
		trig = GetComponent<BoxCollider2D>().isTrigger;

	}
	void Load()
	{
		load = true;
		GetComponent<BoxCollider2D>().isTrigger = trig;
		anim.SetBool ("Bool1", Open);

		
		StartCoroutine(LoadC());
	}
	IEnumerator LoadC()
	{
		yield return new WaitForSeconds (0.5f);
		load = false;
	}
}
