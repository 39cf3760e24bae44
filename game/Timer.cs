using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD text showing the level time and the current season's collectible count.
/// </summary>
public class Timer : MonoBehaviour
{

    private UnityEngine.UI.Text Text;
    private int ind;

    // Use this for initialization
    void Start()
    {
        
        PlayerPrefs.SetFloat("TimeGame", 0);
        Text = GetComponent<UnityEngine.UI.Text>();

        ind = Application.loadedLevel;
    }

    // Update is called once per frame
    void Update()
    {
        // Elapsed time minus "DeltaTimeGame", the time a revive took back to the checkpoint. This is
        // rewritten every frame, so the reset in Start only lasts one frame.
        PlayerPrefs.SetFloat("TimeGame", Time.timeSinceLevelLoad - PlayerPrefs.GetFloat("DeltaTimeGame"));

        if (ind < 26)
        {
            // Format "0.##" prints at most two decimals and drops trailing zeros, so 12.5 shows as
            // "12.5".
            Text.text = "Time: " + string.Format("{0:0.##}", PlayerPrefs.GetFloat("TimeGame")) + "\n    " + PlayerPrefs.GetInt("Mel");
        }
        else
        {
            Text.text = "Time: " + string.Format("{0:0.##}", PlayerPrefs.GetFloat("TimeGame")) + "\n    " + PlayerPrefs.GetInt("Pen");
        }
    }
}
