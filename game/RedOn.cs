/*
 * Mirrors the player's RedTable count into the animator bool "On": true while any red tables
 * remain.
 */
using UnityEngine;

public class RedOn : MonoBehaviour {

    private Animator anim;

    public GameObject Player;
    private CharacterController1 ChContr;

    void Start () {
	    anim = GetComponent<Animator>();
        ChContr = Player.gameObject.GetComponent<CharacterController1>();
    }

    void Update(){
        // The bool is written only when it differs, so the animator is not set again every frame.
        if(!anim.GetBool("On") && ChContr.RedTable>0) {
            anim.SetBool("On", true);
        }
        else if(anim.GetBool("On") && ChContr.RedTable <= 0){
            anim.SetBool("On", false);
        }
    }
}
