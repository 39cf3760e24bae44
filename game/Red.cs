/*
 * Makes this block passable only while the stored colour is Red and Wert is not 1, by switching
 * its collider to a trigger and its layer from 8 to 0.
 */
using UnityEngine;

public class Red : MonoBehaviour {  

    private bool On1;



	void Start () {
        gameObject.layer = 8;
    }
	
	void Update () {
        // On1 makes each change run once, not every frame.
        if (!On1 && PlayerPrefs.GetString("Color") == "Red" && PlayerPrefs.GetInt("Wert") != 1)
        {
            GetComponent<BoxCollider2D>().isTrigger = true;
            gameObject.layer = 0;
            On1 = true;
        }
        else if (On1 && PlayerPrefs.GetString("Color") != "Red")
        {
            GetComponent<BoxCollider2D>().isTrigger = false;
            gameObject.layer = 8;
            On1 = false;
        }
        // If Wert becomes 1 while passable, the block turns solid again, and it reopens on a later
        // frame if the colour is still Red.
        if(On1 && PlayerPrefs.GetInt("Wert") == 1){
            GetComponent<BoxCollider2D>().isTrigger = false;
            gameObject.layer = 8;
            On1 = false;
        }
	}
}
