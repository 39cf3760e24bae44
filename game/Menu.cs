/*
 * Click release loads a new-game, continue or level-select scene per inspector flag, saving the
 * chosen scene index under Load.
 */
using UnityEngine;

[System.Serializable]
public partial class Menu: MonoBehaviour {
	public bool NewGame,Contine,Level;
	public virtual void  OnMouseUp (){
		if (NewGame){
			Application.LoadLevel(2);
			PlayerPrefs.SetInt("Load",2);
		}
		if (Contine){
			// A level_id of 3 loads scene 4; at 1 or below nothing loads here.
			if (PlayerPrefs.GetInt("level_id") > 1)Application.LoadLevel(PlayerPrefs.GetInt("level_id") + 1);
			PlayerPrefs.SetInt("Load",PlayerPrefs.GetInt("level_id") + 1);
		}
		if (Level){
			Application.LoadLevel("seasons");
		}
	}
	public virtual void  Main (){
	}
}
