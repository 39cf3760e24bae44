/*
 * Sets the Animator's "Win" bool to false at start, and to true when a 2D trigger from a
 * GameObject named "winner" enters.
 */
using UnityEngine;

public class WinEndGame : MonoBehaviour {

    private Animator anim;
    private bool On;

	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
        anim.SetBool("Win", false);

    }
	
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "winner")
        {
            anim.SetBool("Win", true);
            On = true;
        }
    }
}
