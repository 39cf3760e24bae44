/*
 * Tracks whether a collider with the same name as Objekt overlaps this trigger, and exposes the
 * answer in point.
 */
using UnityEngine;

public class Point : MonoBehaviour {

    public GameObject Objekt;

    public bool point;




	void OnTriggerEnter2D(Collider2D col){
        
        // The match is by name, so any collider sharing that name sets the flag.
        if (col.name == Objekt.name){
            


            point = true;
        }
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.name == Objekt.name)
        {



            point = true;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.name == Objekt.name)
        {



            point = false;
        }
    }
}
