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
		if (Player != null) Ch = Player.GetComponent<CharacterController1>();
	}
	
	void Update () {
		if (Player != null) {
			if (name == "ColR") {
				Txt.text = "" + Ch.RedTable;
			} else if (name == "ColB") {
				Txt.text = "" + Ch.BlueTable;
			}
		} else {
			// Without a player set in the inspector, looks it up lazily; counts appear from the next frame.
			Player = GameObject.Find("player");
			Ch=Player.GetComponent<CharacterController1>();
		}
		
	}
}
