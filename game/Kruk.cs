using UnityEngine;

/// <summary>
/// Hook of the helicopter; Cub is true while a "Cub" is under it, and while CubK is set that cube
/// is carried with the hook.
/// </summary>
public class Kruk : MonoBehaviour {

    public bool Cub;
    public bool CubK;

    private GameObject Ob;
    private Vector3 delta;
    private bool Take;

    void Update(){
        if (CubK && Cub){
            // The cube keeps the offset it had from the hook when it was taken.
            if (!Take){
                delta = Ob.transform.position - transform.position;
                Take = true;
            }
            Ob.transform.position = transform.position + delta;
        }
        else {
            Take = false;
        }
    }

    void OnTriggerEnter2D(Collider2D col){
        if (col.gameObject.name == "Cub"){
            Cub = true;
            Ob = col.gameObject;
        }
    }

    void OnTriggerExit2D(Collider2D col){
        if (col.gameObject.name == "Cub"){
            Cub = false;
        }
    }
}
