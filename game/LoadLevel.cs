/*
 * Ends a level when the object touches the trigger named EndLevel, which starts the win animation
 * and sound. Two seconds later, once PlayerPrefs NextLevel is 1, Update saves progress and loads a
 * loading scene. Start clears NextLevel to 0, so the load waits until NextLevel is set to 1.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {

	float time1;
	float deltaTime=2f;
	bool End=false;
	int i;
	
	Animator anim;
	bool On=false;
	private AudioSource m_AudioSource;
	[SerializeField] private AudioClip m_WinSound;
	public GameObject EndGame,Audio1;
	

	void Start () {
		anim = GetComponent<Animator> ();
		anim.SetBool ("Win", false);
		m_AudioSource = Audio1.gameObject.GetComponent<AudioSource> ();
		PlayerPrefs.SetInt ("NextLevel",0);
	}

	void Update () {

		i=Application.loadedLevel;
		if (On && Time.time >= (time1 + deltaTime) && PlayerPrefs.GetInt ("NextLevel")==1) {
			// Only the next line depends on this check, so level_id only grows; the Load block
			// below runs every time.
			if(PlayerPrefs.GetInt("level_id")<Application.loadedLevel)
				PlayerPrefs.SetInt("level_id",Application.loadedLevel);
				if(Application.loadedLevel!=25 && Application.loadedLevel!=44){
					PlayerPrefs.SetInt("Load",Application.loadedLevel);
				}
				else{
					// Scenes 25 and 44 store -5 and -8 in Load instead of their own index.
					if(Application.loadedLevel==25){
						PlayerPrefs.SetInt("Load",-5);
						}
					if(Application.loadedLevel==44){
						PlayerPrefs.SetInt("Load",-8);
						}
				}
			if(gameObject.GetComponent<CharacterController1>().Season!=2){
				StartCoroutine (Wait ());
				Application.LoadLevel ("Lading");
				}
				else{
					StartCoroutine (Wait ());
					Application.LoadLevel ("Lading2");
				}
						
			
		}
	}
	private void PlayWinSound()
	{
					m_AudioSource.clip = m_WinSound;
					m_AudioSource.Play();
	}
    void OnTriggerEnter2D(Collider2D col)
    {
		// End lets the win run only once, even if the trigger is entered again.
		if (col.gameObject.name == "EndLevel" && !End) {
			PlayerPrefs.SetFloat("TimeWiner",PlayerPrefs.GetFloat("TimeGame"));
			anim.SetBool ("Win", true);
			time1=Time.time;
			On=true;
			m_AudioSource.clip = m_WinSound;
			m_AudioSource.Play();
			PlayerPrefs.SetInt ("TimeLoad",2);
			End=true;
		}
	}
	private IEnumerator Wait (){
		yield return new WaitForSeconds (0.1f);
	}
}
