/*
 * Clones the Blob prefab at this object's position every T seconds, and in Start renames this
 * object by scene build index and prefab name.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {

    public GameObject Blob;

    private float t;
    public float T = 2;

    // Use this for initialization
    void Start() {
        if (Application.loadedLevel < 26)
        {
            gameObject.name = "KaplyS";
        }
        else
        {
            if(Blob.name == "BlueBlob")
            {
                name = "BlueBlobS";
            }
            else
            {
                name = "RedBlobS";
            }
        }
    }

	
	// Update is called once per frame
	void FixedUpdate () {
        
        // t starts at 0, so with T = 2 the first clone appears once Time.time passes 2.
        if ( Time.time > t + T )
        {
            Instantiate(Blob, transform.position, Quaternion.identity);
            t = Time.time;
        }
	}
}
