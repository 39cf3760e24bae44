using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's red or blue count depending on this object's name.
/// </summary>
public class ColTable : MonoBehaviour {
	Text Txt;
	public GameObject Player;
	CharacterController1 Ch;
	void Start () {
		Txt = GetComponent<Text> ();
	}
	
	void Update () {
		if (Player != null) {
			if (name == "ColR") {
				Txt.text = "" + Ch.RedTable;
			} else if (name == "ColB") {
				Txt.text = "" + Ch.BlueTable;
			}
		} else {
			// Looks the player up lazily; counts appear from the next frame.
			Player = GameObject.Find("player");
			Ch=Player.GetComponent<CharacterController1>();
		}
		
	}
}
