/*
 * Toggles the language stored in PlayerPrefs Lang between En and Ru, defaulting to En, and mirrors
 * it on the Animator's LangEn and LangRu flags.
 */
using UnityEngine;

public class Lang : MonoBehaviour {
	
	Animator anim;
	public bool enter=false;

	void Start () {
		if (!PlayerPrefs.HasKey ("Lang")) {
			PlayerPrefs.SetString("Lang","En");
		}
		anim = GetComponent<Animator> ();
		if (PlayerPrefs.GetString ("Lang") == "En") {
			anim.SetBool ("LangRu", false);
			anim.SetBool ("LangEn", true);
		}
		else if (PlayerPrefs.GetString ("Lang") == "Ru") {
			anim.SetBool ("LangRu", true);
			anim.SetBool ("LangEn", false);
		}
	}
	void Update () {
		if (enter) {
			enter=false;
			if(PlayerPrefs.GetString ("Lang")=="En"){
					anim.SetBool ("LangRu", true);
					anim.SetBool ("LangEn", false);
				PlayerPrefs.SetString("Lang","Ru");
				}
			else if(PlayerPrefs.GetString ("Lang")=="Ru"){
					anim.SetBool ("LangEn", true);
					anim.SetBool ("LangRu", false);
				PlayerPrefs.SetString("Lang","En");
				}
		}
	}

	/// <summary>
	/// Only sets a flag; Update does the toggle, so several calls in one frame switch the language
	/// once.
	/// </summary>
	public void Enter () {
		if(!enter)
			enter = true;
	}
}
