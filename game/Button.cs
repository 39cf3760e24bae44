using UnityEngine;

/// <summary>
/// Pressure button; On is true while a body rests in its trigger and false once it leaves.
/// </summary>
public class Button : MonoBehaviour {

    public bool On;

    void OnTriggerEnter2D(Collider2D col){
        On = true;
    }

    void OnTriggerStay2D(Collider2D col){
        On = true;
    }

    void OnTriggerExit2D(Collider2D col){
        On = false;
    }
}
