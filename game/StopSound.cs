/*
 * In-game sound toggle that copies the colour and raycast state of the GameObject named "Menu"
 * every frame, so it is shown and clickable exactly when that button is. Enter flips
 * AudioListener.pause, saves "SounList" as 1 or 0 and sets the Animator's "On" bool to match.
 * Start sets that bool from the saved value.
 */
using UnityEngine;
using UnityEngine.UI;

public class StopSound : MonoBehaviour {

    public GameObject MenuB;

    Animator anim;
    private Image ImgM;
    private Image Img;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        MenuB = GameObject.Find("Menu");
        ImgM = MenuB.gameObject.GetComponent<Image>();
        Img = GetComponent<Image>();

        if (PlayerPrefs.GetInt("SounList") == 0)
        {
            anim.SetBool("On", false);
        }
        else
        {
            anim.SetBool("On", true);
        }
    }
	
	// Update is called once per frame
	void Update () {

        Img.color = ImgM.color;
        Img.raycastTarget = ImgM.raycastTarget;
    }

    public void Enter()
    {
        if (AudioListener.pause)
        {
            Time.timeScale = 0.0001f;
            AudioListener.pause = false;
            PlayerPrefs.SetInt("SounList", 1);
            anim.SetBool("On", true);
        }
        else
        {
            Time.timeScale = 0.0001f;
            PlayerPrefs.SetInt("SounList", 0);
            AudioListener.pause = true;
            anim.SetBool("On", false);
        }
    }
}
