/*
 * Fills one half of a two-part label: N picks the part, and the stored "Lang" selects Russian for
 * "Ru" and English for any other value, including none.
 */
using UnityEngine.UI;
using UnityEngine;

public class ScoreLang : MonoBehaviour {

    public int N;

    private Text Txt;

    void Start()
    {
    Txt = GetComponent<Text>();
        if (PlayerPrefs.GetString("Lang") == "Ru"){
            if (N == 1){
                Txt.text = "(Просмотреть рекл";
            }
            else if (N == 2){
                Txt.text = "амный ролик)";
            }
        }
        else
        {
            // An N other than 1 or 2 leaves the text as it is.
            if (N == 1)
            {
                // The leading spaces are part of the displayed English text.
                Txt.text = "                     (watch ";
            }
            else if (N == 2)
            {
                Txt.text = "a video)";
            }
        }
    }

    void Update()
    {
    }
}
