/*
 * Plays the table clip through this object's AudioSource when a 2D trigger from a GameObject named
 * "RedTable" or "BlueTable" enters. The AudioSource is cached in Start, so it must exist before
 * the first trigger.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    [SerializeField] private AudioClip m_TableSound;
    private AudioSource m_AudioSource;                                     // Кэшированный компонент аудио источника

    // Use this for initialization
    void Start()
    {
        m_AudioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void PlayTableSound()
    {
        m_AudioSource.clip = m_TableSound;     
        m_AudioSource.Play();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.name == "RedTable")
        {
            m_AudioSource.clip = m_TableSound;
            m_AudioSource.Play();
        }


        if (col.gameObject.name == "BlueTable")
        {
            m_AudioSource.clip = m_TableSound;
            m_AudioSource.Play();
        }
            
    }
}
