/*
 * Helper character that follows the player's input while the "Wert" preference is 1. Move takes
 * the input direction and flips the sprite, FixedUpdate sets horizontal velocity from that
 * direction plus conveyor speed, and Up inverts gravity. wert switches the mode, gated by the
 * player's WklWert flag, and Update starts or stops the helper's sound on the Wert1 source when
 * the mode changes. Pickups the helper touches are destroyed and counted on the player's
 * CharacterController1; key and Lastik counts are also saved to preferences.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Wert : MonoBehaviour
{
    public float playerSpeed = 15f;   // Скорость с которой будет двигаться наш игрок
    public bool facingRight = true;


    [SerializeField] private AudioClip m_WertSound;
    [SerializeField] private AudioClip m_TableSound;
    [SerializeField] private AudioClip m_LastikSound;
    [SerializeField] private AudioClip m_KeySound;

    private AudioSource m_AudioSource;                                     // Кэшированный компонент аудио источника
    private AudioSource m_AudioSourceWert1;

    private Rigidbody2D rb2d;
    private Animator anim;

    private bool grounded;                                               // Стоим ли мы на полу?
    private bool right;                                                  // Стоим ли мы в блоке?
    private bool up;                                                     // Стоим ли переврнуты?


    private int InputAxis0;
    private bool Musick;

    public int directionInput;

    public GameObject Wert1;
    public GameObject Player;
    private CharacterController1 Ch;

    /// <summary>
    /// Extra horizontal speed added in FixedUpdate. It is copied from the touched conveyor's
    /// KonweerScript each frame and reset to 0 when the helper leaves it.
    /// </summary>
    public float Speed1;
    private GameObject Konw;
    private bool Konweer;

    public void Move(int InputAxis)
    {
        if (PlayerPrefs.GetInt("Wert") == 1)
        {
            // Следуем в ту сторону куда стремится игрок
            if (InputAxis > 0 && facingRight)
            {
                // A positive axis flips while facingRight is true, so facingRight ends false when
                // moving right. An axis of 0 flips nothing.
                Flip();
            }
            if (InputAxis < 0 && !facingRight)
            {
                Flip();
            }
            InputAxis0 = InputAxis;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Both audio sources are cached only when Wert1 is assigned, and Update and the pickup
        // handlers rely on them.
        if (Wert1)
        {
            m_AudioSourceWert1 = Wert1.gameObject.GetComponent<AudioSource>();
            m_AudioSource = GetComponent<AudioSource>();
        }
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        Ch = Player.GetComponent<CharacterController1>();
    }

    // Update is called once per frame
    void Update()
    {
        //Перевернулись ли мы?
        if (up == true)
        {
            // Gravity is rewritten every frame from up. Up changes up only while the mode is on,
            // so turning the mode off keeps the last gravity direction.
            gameObject.GetComponent<Rigidbody2D>().gravityScale = -1;
        }
        else
        {
            gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
        }

        if (PlayerPrefs.GetInt("Wert") == 1)
        {
            anim.SetBool("Off", true);
            // Musick records that the sound was started. Play then runs once when the mode turns
            // on and Stop once when it turns off, rather than every frame.
            if (!Musick)
            {
                m_AudioSourceWert1.clip = m_WertSound;
                m_AudioSourceWert1.Play();
                Musick = true;
            }
        }
        else
        {
            anim.SetBool("Off", false);
            if (Musick)
            {
                m_AudioSourceWert1.clip = m_WertSound;
                m_AudioSourceWert1.Stop();
                Musick = false;
            }

        }


        if (Konweer)
        {
            Speed1 = Konw.gameObject.GetComponent<KonweerScript>().Speed;
        }
    }

    /// <summary>
    /// Example: with playerSpeed 15, input -1 and conveyor speed 3, velocity x is 15 × -1 + 3 =
    /// -12. The vertical velocity is kept so gravity still acts.
    /// </summary>
    void FixedUpdate()
    {

        // InputAxis0 keeps the last input until Move is called again or the helper is switched off, so
        // the helper keeps going in that direction.
        rb2d.velocity = new Vector2(playerSpeed * InputAxis0 + Speed1, rb2d.velocity.y);

    }

    private void PlayTableSound()
    {
        m_AudioSource.clip = m_TableSound;
        m_AudioSource.Play();
    }

    IEnumerator TestCoroutine()
    {
        yield return new WaitForSeconds(0.5f);
        m_AudioSourceWert1.clip = m_WertSound;
        m_AudioSourceWert1.Play();
    }

    private void WertSound()
    {
        m_AudioSource.clip = m_WertSound;
        m_AudioSource.Play();
    }


    private void PlayKeySound()
    {
        m_AudioSource.clip = m_KeySound;
        m_AudioSource.Play();
    }

    private void PlayLastikSound()
    {
        m_AudioSource.clip = m_LastikSound;
        m_AudioSource.Play();
    }




    private void Flip()
    {
        if (PlayerPrefs.GetInt("Wert") == 1)
        {
            // Mirrors the sprite by negating localScale.x; flips are ignored while the mode is
            // off.
            facingRight = !facingRight;
            Vector3 theScale = transform.localScale;
            theScale.x *= -1;
            transform.localScale = theScale;
        }
    }

    // этот метод дожен вызываться игровым объектом "выключателем" когда персонаж нажимает на него
    public void Up(bool b)
    {
        if (PlayerPrefs.GetInt("Wert") == 1)
        {
            up = b;
        }
    }

    /// <summary>
    /// Toggle: activation also needs the player's WklWert flag; deactivation clears that flag, the
    /// player's input and the helper's own.
    /// </summary>
    public void wert(bool b)
    {
        // Activation needs b true, WklWert set and the mode at 0. A call with b false changes
        // nothing in either state.
        if (b && Player.GetComponent<CharacterController1>().WklWert && PlayerPrefs.GetInt("Wert") == 0)
        {
            PlayerPrefs.SetInt("Wert", 1);
        }
        else if (b && PlayerPrefs.GetInt("Wert") == 1)
        {
            Player.GetComponent<CharacterController1>().WklWert = false;
            PlayerPrefs.SetInt("Wert", 0);
            Player.GetComponent<CharacterController1>().InputAxis0 = 0;
            InputAxis0 = 0;
            return;
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.name == "RedTable")
        {
            // Each of the four pickup types is collected the same way: a set Sost flag leaves it
            // in place; otherwise it is destroyed, the matching player counter rises by 1 and a
            // clip plays.
            if (!col.gameObject.GetComponent<RedTable>().Sost)
            {
                Destroy(col.gameObject);
                Player.GetComponent<CharacterController1>().RedTable += 1;

                m_AudioSource.clip = m_TableSound;
                m_AudioSource.Play();
            }
        }

        if (col.gameObject.name == "key")
        {
            if (!col.gameObject.GetComponent<KeyTable>().Sost)
            {
                Destroy(col.gameObject);
                Player.GetComponent<CharacterController1>().key += 1;

                m_AudioSource.clip = m_KeySound;
                m_AudioSource.Play();
                // Key and Lastik totals are saved to preferences after each pickup; the two table
                // counts are not.
                PlayerPrefs.SetInt("Key", Player.GetComponent<CharacterController1>().key);
            }
        }


        if (col.gameObject.name == "BlueTable")
        {
            if (!col.gameObject.GetComponent<BlueTable>().Sost)
            {
                Destroy(col.gameObject);
                Player.GetComponent<CharacterController1>().BlueTable += 1;

                m_AudioSource.clip = m_TableSound;
                m_AudioSource.Play();
            }
        }

        if (col.gameObject.name == "Lastik")
        {
            if (!col.gameObject.GetComponent<LastikTable>().Sost)
            {
                Destroy(col.gameObject);
                Player.GetComponent<CharacterController1>().Lastik += 1;

                m_AudioSource.clip = m_LastikSound;
                m_AudioSource.Play();

                PlayerPrefs.SetInt("Lastik", Player.GetComponent<CharacterController1>().Lastik);

            }
        }

        if (col.gameObject.name == "Konweer")
        {
            // Konw keeps the conveyor object so Update can read its speed while Konweer is true.
            Konweer = true;
            Konw = col.gameObject;
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name == "Konweer")
        {
            Konweer = false;
            // Speed1 is reset so the conveyor's speed no longer adds to the helper's velocity
            // after it leaves.
            Speed1 = 0;
        }
    }
}
