/*
 * Keeps this text invisible until the ChecTime on the object named "mel" reports AniMel as false,
 * then shows it in opaque white.
 */
using UnityEngine;
using UnityEngine.UI;

public class Plys1 : MonoBehaviour {

    public GameObject Mel;

    private Text text;

    private ChecTime ChTime;



    void Start(){
        Mel = GameObject.Find("mel");
        GetComponent<Text>().color = new Color(0f, 0f, 0f, 0f);
        text = GetComponent<Text>();
        ChTime = Mel.GetComponent<ChecTime>();
    }




    void Update () {

        // The text is never hidden again afterwards.
        if(!ChTime.AniMel){
            text.color = new Color(1f, 1f, 1f, 1f);

        }
	}
}
