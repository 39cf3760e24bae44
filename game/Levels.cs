using UnityEngine;

[System.Serializable]
public partial class Levels: MonoBehaviour {
	public bool Level1,Level2,Level3,Level4,Level5,Level6,Level7,Level8,ago;
	/// <summary>
	/// Each set flag maps to a build index: Level1 through Level8 load scenes 2 to 9, ago returns
	/// to scene 0. Checks are not exclusive, so several set flags queue several loads.
	/// </summary>
	public virtual void  OnMouseUp (){
		var i = true;
		if (Level1 == i){
			Application.LoadLevel(2);
		}
		if (Level2 == i){
			Application.LoadLevel(3);
		}
		if (Level3 == i){
			Application.LoadLevel(4);
		}
		if (Level4 == i){
			Application.LoadLevel(5);
		}
		if (Level5 == i){
			Application.LoadLevel(6);
		}
		if (Level6 == i){
			Application.LoadLevel(7);
		}
		if (Level7 == i){
			Application.LoadLevel(8);
		}
		if (Level8 == i){
			Application.LoadLevel(9);
		}
		if (ago == i){
			Application.LoadLevel(0);
		}
	}
	public virtual void  Main (){
	}
}
