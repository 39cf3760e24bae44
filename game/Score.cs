/*
 * Handles a reward button: a click plays a sound, and after 0.2 s an ad is shown if one is ready,
 * adding a random 0 to 5 to the stored "Mel" or "Pen" count. The object named "Button (2)" rewards
 * "Pen", and every other object rewards "Mel".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.Advertisements; 

public class Score : MonoBehaviour {

    [SerializeField]
    private AudioClip m_ClickSound;
    private AudioSource m_AudioSource;

    private int Mel;

    private bool Enter;
    private bool EnterEnter;

    private float time1;

    private float deltaTime = 0.2f;

    private int Ind;

    private Animator anim;



    void Start () {
        // The audio source is added here, so the prefab needs none.
        gameObject.AddComponent<AudioSource>();
        m_AudioSource = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();
        if (gameObject.name == "Button (2)"){
            Ind = 2;
        }
        else { 

            Ind = 1; 
        }
    }


    void Update(){
        // EnterEnter makes the ad fire once per click, after deltaTime from the last Tisk.
        if (EnterEnter && Time.time > time1 + deltaTime)
        {
            ShowAd();
            EnterEnter = false;
        }
    }


    public void ShowAd(){
        // If no ad is ready, nothing is granted and the click is not retried.
        if (Advertisement.IsReady()){
            Advertisement.Show();
            if (Ind == 1){
                // Rounds Random.value times 5 to a whole number from 0 to 5. For example, 0.75
                // gives 4.25 and truncates to 4, and 0 and 5 each need the top or bottom tenth.
                Mel = (int)(Random.value * 5 + 0.5);
                PlayerPrefs.SetInt("Mel", PlayerPrefs.GetInt("Mel") + Mel);
            }
            else
            {
                Mel = (int)(Random.value * 5 + 0.5);
                PlayerPrefs.SetInt("Pen", PlayerPrefs.GetInt("Pen") + Mel);
            }
        }
    }



    public void Tisk(){
        time1 = Time.time;

        if (!Enter)
        {
            m_AudioSource.clip = m_ClickSound;
            m_AudioSource.Play(); 
            EnterEnter = true;
        }
    }
}
