/*
 * Absorbs red and blue blob clones: it destroys each one after a short delay, sets the animator's
 * "Off" flag, plays a sound, and clears the flag again after DeltaTime1.
 */
using UnityEngine;

public class Puddle : MonoBehaviour{

    [SerializeField]
    private AudioClip m_PuddleSound;
    private AudioSource m_AudioSource;

    public float DeltaTime1 = 0.104166f;
    public float DeltaTime2 = 0.1f;
    private float time1;

    private Animator anim;



    void Start()
    {
        anim = GetComponent<Animator>();
        m_AudioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        // If a blob enters at t = 3.0, "Off" stays true until t is past 3.104166.
        if (Time.time > time1 + DeltaTime1)
        {
            anim.SetBool("Off", false);
        }
    }

    private void PlayPuddleSound()
    {
        m_AudioSource.clip = m_PuddleSound;
        m_AudioSource.Play();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "RedBlob(Clone)" || col.gameObject.name == "BlueBlob(Clone)"){
            Destroy(col.gameObject, DeltaTime2);
            anim.SetBool("Off", true);
            m_AudioSource.clip = m_PuddleSound;
            m_AudioSource.Play(); 
            
            time1 = Time.time;
        }
    }
}
