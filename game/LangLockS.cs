/*
 * While PlayerPrefs Open2Season is 0, this lock copies the Glosed image's clickability. It shows
 * col while Glosed is clickable and Glosed's own colour otherwise. Once the season is open it
 * destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class LangLockS : MonoBehaviour {

	public GameObject Glosed;
	Image img;
	public Color col;
	Image img1;
	bool ent=false;

	void Start () {
		if (PlayerPrefs.GetInt ("Open2Season") == 0) {	
			img = GetComponent<Image> ();
			img1 = Glosed.GetComponent<Image> ();
								img.color = img1.color;
			img.raycastTarget=img1.raycastTarget;
		}
		else {
			Destroy(gameObject);
		}
	}
	void Update () {
		// Destroy waits for the frame's end, so an unlocked lock still gets one Update with no images.
		if (img == null) return;
		img.raycastTarget = img1.raycastTarget;
		if (img1.raycastTarget) {
			img.color = col;
		}
		else
			img.color = img1.color;
		if (ent) {
			ent=false;
			// Costs 15 Mel; for example, 20 leaves 5. Below 15 the click is dropped.
			if(PlayerPrefs.GetInt("Mel")>=15){
				PlayerPrefs.SetInt("Mel",PlayerPrefs.GetInt("Mel")-15);
				PlayerPrefs.SetInt("Open2Season",1);
				Destroy(gameObject);
				}
		}
		
	}
	public void Enter() {
		ent = true;
	}
}
