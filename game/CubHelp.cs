/*
 * The first time an object named Cub stays in this trigger, hides the help sprite and shows
 * NextHelp, if set.
 */
using UnityEngine;

public class CubHelp :MonoBehaviour {
	bool Ent;
	public GameObject help,NextHelp;
	void OnTriggerStay2D(Collider2D col)
	{
		
		
		if (!Ent && col.gameObject.name == "Cub") {
			help.gameObject.GetComponent<SpriteRenderer>().color=new Color(0,0,0,0);
			if(NextHelp!=null)
			{
				NextHelp.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			}
			Ent=true;
		}
	}
}
