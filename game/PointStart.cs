/*
 * Turns Ob's box collider into a trigger once the player enters this zone, letting things pass
 * through it.
 */
using UnityEngine;

public class PointStart : MonoBehaviour {

    public GameObject Ob;


	void Start () {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "player")
        {
            // This code never turns it back into a solid collider.
            Ob.gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
        }
    }
}
