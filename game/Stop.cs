/*
 * Pause toggle. StopFunction1 flips ind and arms Enter, and Update applies the change. Pausing
 * sets Time.timeScale to 0 and "Stop" and "Next" to 1, and waits 0.2 s after the call. Resuming
 * sets timeScale to 1 and both preferences to 0, with no wait.
 */
using UnityEngine;

public class Stop : MonoBehaviour {
    
    public bool Enter;
    private bool Dead;

    public GameObject Player;

    public bool ind;
    private float time1;
    private float deltaTime = 0.2f;

    // Use this for initialization
    void Start () {
        ind = false;
        PlayerPrefs.SetInt("Stop", 0);
    }
	
	// Update is called once per frame
	void Update () {
		if(ind && Enter && Time.time >= (time1 + deltaTime))
        {
            PlayerPrefs.SetInt("Stop", 1);
            PlayerPrefs.SetInt("Next",1);
            Time.timeScale = 0.0f;
            Enter = false;
        }
        if(ind == false && Enter)
        {
            PlayerPrefs.SetInt("Stop", 0);
            Time.timeScale = 1.0f;
            PlayerPrefs.SetInt("Next", 0);
            Enter = false;
        }

        // While the player's CharacterController1 reports dead, the game is forced back to running
        // every frame, which overrides a pause.
        if (Player.GetComponent<CharacterController1>().dead)
        {
            PlayerPrefs.SetInt("Stop", 0);
            Time.timeScale = 1.0f;
            PlayerPrefs.SetInt("Next", 0);
        }
	}

    public void StopFunction1(bool b)
    {
        if(ind == false)
        {
            PlayerPrefs.SetInt("StopTime", 0);
            PlayerPrefs.SetInt("ChecPointLog", 1);
            time1 = Time.time;
            ind = true;
            Enter = true;
        }
        else if (ind == true)
        {
            time1 = Time.time;
            ind = false;
            Enter = true;
        }
    } 
}
