/*
 * Turns off raycasts on this Image while the pointer is over it, and turns them back on during a
 * drag that starts at least 0.2 s after the pointer entered.
 */
using UnityEngine.UI;
using UnityEngine;

public class Scrol : MonoBehaviour {

    private bool b;

    private float time1; 
    private float deltaTime = 0.2f;

	void Start () {

	}

    void Update()
    {
    }

    void OnMouseDrag()
    {
        // time1 comes from OnMouseEnter, so a drag in the first deltaTime seconds keeps raycasts
        // off.
        if (Time.time > time1 + deltaTime)
        {
            gameObject.GetComponent<Image>().raycastTarget = true;
        }
    }


    void OnMouseEnter(){
        gameObject.GetComponent<Image>().raycastTarget = false;
        time1 = Time.time;
    }

    void OnMouseExit(){
        // Leaving also disables raycasts, so only a late drag turns them back on.
        gameObject.GetComponent<Image>().raycastTarget = false;
    }
}
