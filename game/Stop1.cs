/*
 * Shared script for pause-menu and death-screen buttons; the GameObject name sets the role.
 * "Retru"/"RetruDead" restart or take the checkpoint path, and "Menu"/"MenuDead" load a menu
 * scene. EnterMenuTrue(true) restores timeScale 1, plays the click sound and arms the action,
 * which Update runs 0.2 s later. Update also shows or hides button images from the "Stop"
 * preference written by Stop and from the player's dead flag. The "Menu" object plays the Audio1
 * source and pauses it while the game is paused or the player is dead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stop1 : MonoBehaviour
{

    public GameObject Audio1;
    public GameObject Player;
    private GameObject ChecPoint;
    private Checpoint ChPoint;


    private bool StopEnter;
    private bool StopEnter1;

    private bool Audio;
    private bool Retru;
    private bool Menu;
    private float time1;
    private float deltaTime = 0.2f;
    private bool RetruEnter;
    private bool MenuEnter;
    private CharacterController1 ChC;
    private Image Img;
    private Color ColOff;
    private Color ColOn;

    [SerializeField] private AudioClip m_ClickSound;
    [SerializeField] private AudioClip m_Audio1Sound;
    private AudioSource m_AudioSourceAudio1;
    private AudioSource m_AudioSource;

    // Use this for initialization
    void Start()
    {
        ColOn = new Color(1f, 1f, 1f, 1f);
        ColOff = new Color(0f, 0f, 0f, 0f);

        if (Player != null)
        {
            ChC = Player.gameObject.GetComponent<CharacterController1>();
        }
       

        // The checkpoint object is found by name. If it is absent, restart always reloads the
        // current scene.
        ChecPoint = GameObject.Find("ChecPoint123");
        if (ChecPoint)
        {
            ChPoint = ChecPoint.gameObject.GetComponent<Checpoint>();
        }

        Img = GetComponent<Image>();

        // An AudioSource is added if missing, but m_AudioSource is cached only when Audio1 is
        // assigned. The click sound therefore needs Audio1 set.
        if (gameObject.GetComponent<AudioSource>() == null)
        {
            gameObject.AddComponent<AudioSource>();
        }

        if (Audio1 != null)
        {
            m_AudioSourceAudio1 = Audio1.gameObject.GetComponent<AudioSource>();
            m_AudioSource = GetComponent<AudioSource>();
        }


        if (name == "Retru")
        {
            Retru = true;
        }

        if(name == "RetruDead")
        {
            Retru = true;
        }

        if (name == "Menu")
        {
            Menu = true;
        }

        if (name == "MenuDead")
        {
            Menu = true;
        }

        StopEnter = false;
        StopEnter1 = false;

    }

    // Update is called once per frame
    void Update()
    {
        if ((RetruEnter) & (Time.time > time1 + deltaTime))
        {

            if (ChPoint != null)
            {
                // With an active checkpoint the scene is not reloaded; clearing "ChecPointLog" is
                // the only effect here.
                if (ChPoint.Chec)
                {
                    PlayerPrefs.SetInt("ChecPointLog", 0);
                }
                else
                {
                    Application.LoadLevel(Application.loadedLevel);
                }
            }
            else
            {
                Application.LoadLevel(Application.loadedLevel);
            }
            RetruEnter = false;
        }

        if ((MenuEnter) & (Time.time > time1 + deltaTime))
        {

            // Scenes from build index 26 up return to "Lading2", and lower ones to "Lading".
            // "Load" is set to -2 before either.
            PlayerPrefs.SetInt("Load", -2);
            if (Application.loadedLevel >= 26)
            {
                Application.LoadLevel("Lading2");
            }
            else
            {
                Application.LoadLevel("Lading");
            }
            MenuEnter = false;
            m_AudioSourceAudio1.clip = m_Audio1Sound;
            m_AudioSourceAudio1.Pause();
        }


        if (Player != null)
        {
            if (ChC.dead == false)
            {

                // The "Menu" button mirrors the pause state. The two Stop flags, together with the
                // raycastTarget checks, make each show or hide run once per transition. This keeps
                // the audio from being paused or restarted every frame.
                if (name == "Menu")
                {
                    if (!Audio)
                    {
                        m_AudioSourceAudio1.clip = m_Audio1Sound;
                        m_AudioSourceAudio1.Play();
                        Audio = true;
                    }

                    if (!StopEnter && PlayerPrefs.GetInt("Stop") == 1 && !Img.raycastTarget)
                    {
                        Img.color = ColOn;
                        Img.raycastTarget = true;

                        m_AudioSourceAudio1.clip = m_Audio1Sound;
                        m_AudioSourceAudio1.Pause();

                        StopEnter = true;
                        StopEnter1 = false;
                    }
                    if (!StopEnter1 && PlayerPrefs.GetInt("Stop") == 0 && Img.raycastTarget)
                    {
                        Img.color = ColOff;
                        Img.raycastTarget = false;

                        m_AudioSourceAudio1.clip = m_Audio1Sound;
                        m_AudioSourceAudio1.Play();

                        StopEnter = false;
                        StopEnter1 = true;
                    }
                }
                else if (name != "Retru" && name != "Menu" && name != "ChecPoint1" && name != "Minus1" && name != "Mel1" && Img.raycastTarget)
                {
                    // While the player is alive, buttons other than "Menu", "Retru", "ChecPoint1",
                    // "Minus1" and "Mel1" are hidden, which covers "RetruDead" and "MenuDead".
                    Img.color = ColOff;
                    Img.raycastTarget = false;
                }
            }
            else
            {
                // After death, "Retru" and "Menu" are hidden and "ChecPoint1" is left as it is.
                // Other buttons such as "RetruDead" and "MenuDead" appear only while
                // "ChecPointLog" is 1, which StopFunction1 sets when pausing.
                if (name != "Retru" && name != "Menu" && (PlayerPrefs.GetInt("ChecPointLog") == 1) && name != "ChecPoint1")
                {
                    Img.color = ColOn;
                    Img.raycastTarget = true;
                }
                else if (name != "ChecPoint1")
                {
                    Img.color = ColOff;
                    Img.raycastTarget = false;
                }
                if(name == "Menu")
                {
                    m_AudioSourceAudio1.clip = m_Audio1Sound;
                    m_AudioSourceAudio1.Pause();
                    Audio = false;
                }
               
            }
        }
    }


    private void PlayClickSound()
    {
        m_AudioSource.clip = m_ClickSound;
        m_AudioSource.Play();
    }


    private void PlayAudio1Sound()
    {
        m_AudioSource.clip = m_Audio1Sound;
        m_AudioSource.Play();
    }


    public void EnterMenuTrue(bool b)
    {
        if (b)
        {
            // Time scale is restored before the delayed scene change, since Time.timeScale carries
            // over into the next scene and a paused game would otherwise never reach time1 +
            // deltaTime.
            Time.timeScale = 1.0f;

            time1 = Time.time;
            if (Retru)
            {
                PlayerPrefs.SetInt("StopTime", 1);
                RetruEnter = true;
                m_AudioSource.clip = m_ClickSound;
                m_AudioSource.Play();
            }
            if (Menu)
            {
                PlayerPrefs.SetInt("StopTime", 1);
                m_AudioSource.clip = m_ClickSound;
                m_AudioSource.Play();
                MenuEnter = true;
            }
        }
    }
}
