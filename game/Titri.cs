/*
 * Back button. When the Esc flag is set, Enter(true) plays the esc clip and arms a return. Once
 * 0.2 s have passed, Update sets "TimeLoad" to 1 and "Load" to -2 and loads the "Lading" scene
 * through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Titri : MonoBehaviour {

    [SerializeField] private AudioClip m_EscSound;
    private AudioSource m_AudioSource;

    public bool Esc;

    private float time1;
    private float deltaTime = 0.2f;

    private bool EscEnter;

    // Use this for initialization
    void Start () {
        m_AudioSource = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {

        if ((Time.time > time1 + deltaTime) && EscEnter)
        {
            PlayerPrefs.SetInt("TimeLoad", 1);
            PlayerPrefs.SetInt("Load", -2);
            StartCoroutine(LoadMenu());
            // Clearing the flag keeps the load from starting again on later frames.
            EscEnter = false;
        }
    }




    private void PlayEscSound()
    {
        m_AudioSource.clip = m_EscSound;
        m_AudioSource.Play();
    }


    public void Enter(bool enter)
    {
        if (enter)
        {
            time1 = Time.time;


            if (Esc)
            {
                EscEnter = true;
                m_AudioSource.clip = m_EscSound;
                m_AudioSource.Play();
            }

        }
    }

    IEnumerator LoadMenu()
    {
        Application.LoadLevel("Lading");
        yield return new WaitForSeconds(0.1f);
    }
}
