/*
 * Drives one element of the season-selection screen: while the "Menu" preference reads "Season"
 * the element is shown and clickable, and 0.2 s after that changes it is hidden again. Enter(true)
 * records the time, plays the click sound and arms whichever of the Season1, Season2 or Esc flags
 * are set on this object. Update acts once the 0.2 s delay has passed. The season flags set a
 * "Load" preference and load a scene, and Esc switches from the season camera back to the menu
 * camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Season : MonoBehaviour
{

    public bool Season1;
    public bool Season2;
    public bool Esc;

    public Camera CamMenu;
    public Camera CamSeason;
    private float time1;
    private float deltaTime = 0.2f;
    private bool Season1Enter;
    private bool Season2Enter;
    private bool EscEnter;


    [SerializeField] private AudioClip m_ClickSound;
    private AudioSource m_AudioSource;


    /// <summary>
    /// Colour for a text element. An image element gets it only when its GameObject is named
    /// "Button (1)"; other images become opaque white.
    /// </summary>
    public Color Cl;
    private Image img1;
    private UnityEngine.UI.Text txt;


    // Use this for initialization
    void Start()
    {
        m_AudioSource = GetComponent<AudioSource>();

        if (GetComponent<Image>() != null)
        {
            img1 = GetComponent<Image>();
        }

        if (GetComponent<UnityEngine.UI.Text>() != null)
        {
            txt = GetComponent<UnityEngine.UI.Text>();
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetString("Menu") == "Season")
        {
            if (GetComponent<Image>() != null)
            {
                img1.color = new Color(1f, 1f, 1f, 1f);
                if (name == "Button (1)")
                {
                    img1.color = Cl;
                }
                img1.raycastTarget = true;
            }
            else
            {
                txt.color = Cl;
                txt.raycastTarget = true;
            }
        }


        if (PlayerPrefs.GetString("Menu") != "Season")
        {
            // Hiding waits for the same delay after the last Enter call. time1 starts at 0, so
            // with no click yet this fires once Time.time passes 0.2.
            if(Time.time > time1 + deltaTime)
            {
                if (img1 != null)
                {
                    img1.color = new Color(0f, 0f, 0f, 0f);
                    img1.raycastTarget = false;
                }
                else
                {
                    txt.color = new Color(0f, 0f, 0f, 0f);
                    txt.raycastTarget = false;
                }
            }
            

        }


        if ((Time.time > time1 + deltaTime) && Season1Enter)
        {
            StartCoroutine(Wait());
            PlayerPrefs.SetInt("Load", -1);
            Application.LoadLevel("Lading");

            if(Time.time > time1 + 2 * deltaTime)
            {
                PlayerPrefs.SetString("Menu", "Menu");
            }
        }

        // Season 2 also needs "Open2Season" to equal 1. Otherwise Season2Enter stays set and
        // nothing happens.
        if ((Time.time > time1 + deltaTime) && Season2Enter && PlayerPrefs.GetInt("Open2Season") == 1)
        {
            StartCoroutine(Wait());
            PlayerPrefs.SetInt("Load", -7);
            Application.LoadLevel("Lading2");

            if (Time.time > time1 + 2 * deltaTime)
            {
                PlayerPrefs.SetString("Menu", "Menu");
            }
        }


        if ((Time.time > time1 + deltaTime) && EscEnter)
        {
            CamMenu.enabled = true;
            CamSeason.enabled = false;
            // Clearing EscEnter makes the camera switch run once per click. Setting "Menu" back to
            // "Menu" makes this screen's elements hide after the delay.
            EscEnter = false;
            PlayerPrefs.SetString("Menu", "Menu");
        }
    }


    private void PlayClickSound()
    {
        m_AudioSource.clip = m_ClickSound;
        m_AudioSource.Play();
    }

    public void Enter(bool enter)
    {
        // The time is recorded even when enter is false or the screen is inactive. This restarts
        // both the delay for pending actions and the hide timer.
        time1 = Time.time;
        if (enter)
        {
            if (PlayerPrefs.GetString("Menu") == "Season")
            {
                if (Season1)
                {
                    m_AudioSource.clip = m_ClickSound;
                    m_AudioSource.Play();
                    Season1Enter = true;
                }

                if (Season2)
                {
                    m_AudioSource.clip = m_ClickSound;
                    m_AudioSource.Play();
                    Season2Enter = true;
                }

                if (Esc)
                {
                    m_AudioSource.clip = m_ClickSound;
                    m_AudioSource.Play();
                    EscEnter = true;
                }
            }
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.1f);
    }

}
