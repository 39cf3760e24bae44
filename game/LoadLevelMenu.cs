/*
 * Drives one level-select button, with ind choosing what it loads. The closed overlay is removed
 * once saved progress reaches this button. A click plays a sound, and half a second later the
 * button writes the scene to open into PlayerPrefs Load and loads a loading scene.
 */
using UnityEngine;
using System.Collections;

public class LoadLevelMenu : MonoBehaviour {

	public int ind;
	bool Delet=true;
	public GameObject closed;
	float time1;
	float deltaTime=0.5f;
	bool Enter0=false;
	bool Enter1=false;
	bool Enter2=false;
	bool Drag;

	[SerializeField] private AudioClip m_ClickSound;            
	private AudioSource m_AudioSource;                          

	void Start () {
		m_AudioSource = GetComponent<AudioSource>();
	}
	private void PlayClickSound()
	{
		m_AudioSource.clip = m_ClickSound;
		m_AudioSource.Play();
	}
	void Update () {
		// Unlocks when level_id+1 >= ind; for example, level_id 4 opens buttons 2 to 5. Until then
		// it rechecks every frame.
		if (Delet && ind>1 && PlayerPrefs.GetInt ("level_id")+1>=ind) {
			if(ind!=0 && ind!=-6){
				DestroyImmediate (closed.gameObject);
				}
			Delet=false;
		}
		if (Enter0 && Time.time > time1 + deltaTime) {
			StartCoroutine (Wait ());
			PlayerPrefs.SetInt("Load",-2);
			Application.LoadLevel("Lading");
			Enter0=false;
			PlayerPrefs.SetString("Menu","Season");
		}
		if (Enter2 && Time.time>time1+deltaTime) {
			StartCoroutine (Wait ());
			if(ind<26){
				Application.LoadLevel ("Lading");
				}
				else{
					Application.LoadLevel ("Lading2");
				}
			// Positive ind stores ind-1, so 5 gives 4; negative ind is stored as is.
			if(ind>0){
				PlayerPrefs.SetInt ("Load",ind-1);
			}
				else {
				PlayerPrefs.SetInt ("Load",ind);
				}
			Enter2=false;
		}
	}
	public void Enter(bool b){
		if (b) {
			time1=Time.time;
			if (ind != 0) {
				m_AudioSource.clip = m_ClickSound;
				m_AudioSource.Play();
				Enter2 = true;
				}
			if(ind==1){
				m_AudioSource.clip = m_ClickSound;
				m_AudioSource.Play();
				Enter1=true;
				}
			if(ind==0){
				m_AudioSource.clip = m_ClickSound;
				m_AudioSource.Play();
				Enter0=true;
				}
		}
	}
	IEnumerator Wait (){
		yield return new WaitForSeconds (0.1f);
	}
}
