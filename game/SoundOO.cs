/*
 * Applies the saved sound setting at start: a "SounList" of 0 pauses AudioListener, and any other
 * value unpauses it.
 */
using UnityEngine;

public class SoundOO : MonoBehaviour {

    // Use this for initialization
    void Start () {

        if(PlayerPrefs.GetInt("SounList") == 0)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }
	}
	

}
