/*
 * Shows the stored "Mel" or "Pen" count, chosen by this object's name.
 */
using UnityEngine;

//Числа мелков в инвентарях 

using UnityEngine.UI;

public class ScoreMel : MonoBehaviour {

    private Text Text;

    void Start () {
        Text = GetComponent<Text>();
    }

	void Update () {
        // This runs every frame, so purchases and ad rewards appear at once; any other name leaves
        // the text untouched.
        if (name == "Mel"){
            Text.text = "" + PlayerPrefs.GetInt("Mel");
        }
        if (name == "Pen")
        {
            Text.text = "" + PlayerPrefs.GetInt("Pen");
        }
    }
}
