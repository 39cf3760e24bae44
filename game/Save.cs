/*
 * Saves a level's progress when the PlayerPrefs flag "Chec" plus the level index is 1. The flag
 * makes IndF pick the latest activated checkpoint, and then SaveF writes the player's position,
 * counters, object positions and button states under keys suffixed with the level index.
 */
using UnityEngine;

public class Save : MonoBehaviour {

    public GameObject Player;

    public int ind;

    /// <summary>
    /// These counts are static, so every Save instance shares them, and Start overwrites them with
    /// this instance's array lengths.
    /// </summary>
    public static int NumberChecPoint;
    public static int NumberObject;
    public static int NumberButton;

    public GameObject[] ChecPoint = new GameObject[NumberChecPoint];
    public GameObject[] Object = new GameObject[NumberObject];
    public GameObject[] Button = new GameObject[NumberButton];



    void Start () {

        ind = 0;
        NumberChecPoint = ChecPoint.Length;
        NumberObject = Object.Length;
        NumberButton = Button.Length;
	}

    void Update(){
        if (PlayerPrefs.GetInt("Chec" + Application.loadedLevel) == 1)
        {
            IndF();
        }
    }


    void IndF(){
        PlayerPrefs.SetInt("Chec", 0);
        if (NumberChecPoint != 0)
        {
            // The loop starts at ind, so the chosen index never moves back, and later matches
            // overwrite earlier ones. With ind 0 and checkpoints 1 and 3 active out of 5, ind
            // becomes 3.
            for (int i = ind; i < NumberChecPoint; i++)
            {
                if (ChecPoint[i] != null && ChecPoint[i].gameObject.GetComponent<Checpoint>().Chec){
                    ind = i;
                }

                // On the last pass SaveF runs once per call. With no checkpoints it never runs.
                if (i == NumberChecPoint - 1)
                {
                    SaveF();
                }
            }
        }
    }



    void SaveF()
    {

        // Only x and y are stored, taken from the chosen checkpoint rather than the player.
        PlayerPrefs.SetFloat("SavePosPlayerX" + Application.loadedLevel, ChecPoint[ind].gameObject.transform.position.x);//Сохраняем позицию игрока
        PlayerPrefs.SetFloat("SavePosPlayerY" + Application.loadedLevel, ChecPoint[ind].gameObject.transform.position.y);

        PlayerPrefs.SetInt("PlayerNumberBlueTable" + Application.loadedLevel, Player.gameObject.GetComponent<CharacterController1>().BlueTable);
        PlayerPrefs.SetInt("PlayerNumberRedTable" + Application.loadedLevel, Player.gameObject.GetComponent<CharacterController1>().RedTable);
        PlayerPrefs.SetInt("PlayerNumberKey" + Application.loadedLevel, Player.gameObject.GetComponent<CharacterController1>().key);
        PlayerPrefs.SetInt("PlayerNumberLastik" + Application.loadedLevel, Player.gameObject.GetComponent<CharacterController1>().Lastik);

        
            if (NumberObject != 0)
            {
                for (int i = 0; i < NumberObject; i++)
                {
                    // Null slots are skipped, but they keep their index, so each key stays tied to
                    // its array position. For example, "Box" at index 2 in level 1 gives "Box2X1".
                    if (Object[i] == null) { continue; }

                        PlayerPrefs.SetFloat(Object[i].gameObject.name + i + "X" + Application.loadedLevel, Object[i].gameObject.transform.position.x);
                        PlayerPrefs.SetFloat(Object[i].gameObject.name + i + "Y" + Application.loadedLevel, Object[i].gameObject.transform.position.y);
                }
            }



        if (NumberButton != 0)
        {
            for (int i = 0; i < NumberButton; i++)
            {
                if (Button[i] == null) { continue; }

                // Button state is stored as 1 or 0 under the name, then the index, then the level.
                if (Button[i].gameObject.GetComponent<Button>().On)
                {
                    PlayerPrefs.SetInt(Button[i].gameObject.name + i + Application.loadedLevel, 1);
                }
                else
                {
                    PlayerPrefs.SetInt(Button[i].gameObject.name + i + Application.loadedLevel, 0);
                }
            }
        }
    }
}
