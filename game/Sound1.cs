/*
 * Sound on/off toggle. Start restores the state from "SounList", pausing AudioListener when it is
 * 0, and sets the Animator's "On" bool to match. Enter only raises a flag. The next Update flips
 * the state, saves 1 or 0 to "SounList" and updates the pause and the animation.
 */
using UnityEngine;

public class Sound1 : MonoBehaviour {

    public GameObject Cam1;
    public GameObject Cam2;

    private bool enter;
    private Animator anim;
    private bool OnS = true;

	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
        anim.SetBool("On", true);

        // With no "Lang" key stored, sound is forced on and "SounList" is written as 1, whatever
        // it held.
        if (!PlayerPrefs.HasKey("Lang"))
        {
            OnS = true;
            PlayerPrefs.SetInt("SounList", 1);
            AudioListener.pause = false;
            anim.SetBool("On", true);
        }
        else if (PlayerPrefs.GetInt("SounList") == 0)
        {
            OnS = false;
            AudioListener.pause = true;
            anim.SetBool("On", false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (enter)
        {
            enter = false;

            if (OnS)
            {
                OnS = false;
                anim.SetBool("On", false);
                PlayerPrefs.SetInt("SounList", 0);
                AudioListener.pause = true;
            }
            else 
            {
                OnS = true;
                anim.SetBool("On", true);
                PlayerPrefs.SetInt("SounList", 1);
                AudioListener.pause = false;
            }
        }
	}

    public void Enter()
    {
        if (!enter)
        {
            enter = true;
        }
    }
}
