/*
 * On click release, loads a scene by build index for each set inspector flag: LevelN loads scene
 * N+1, so Level1 opens 2 and Level8 opens 9.
 */
using UnityEngine;

[System.Serializable]
public partial class Levels: MonoBehaviour {
	public bool Level1,Level2,Level3,Level4,Level5,Level6,Level7,Level8,ago;
	public virtual void  OnMouseUp (){
		if (Level1){
			Application.LoadLevel(2);
		}
		if (Level2){
			Application.LoadLevel(3);
		}
		if (Level3){
			Application.LoadLevel(4);
		}
		if (Level4){
			Application.LoadLevel(5);
		}
		if (Level5){
			Application.LoadLevel(6);
		}
		if (Level6){
			Application.LoadLevel(7);
		}
		if (Level7){
			Application.LoadLevel(8);
		}
		if (Level8){
			Application.LoadLevel(9);
		}
		// The ago flag returns to build index 0.
		if (ago){
			Application.LoadLevel(0);
		}
	}
	public virtual void  Main (){
	}
}
