/*
 * Hides the HUD elements in Button while the player's dead flag is set and shows them again when
 * it clears. Dead is true while the elements are shown, so each loop runs once per change rather
 * than every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeadMenu : MonoBehaviour {
	public GameObject[] Button = new GameObject[13] ;
	bool Dead;
	public GameObject Player;
	int Nlv,Col;
	CharacterController1 ChContr;
	// Use this for initialization
	void Start () {
		ChContr=Player.gameObject.GetComponent<CharacterController1>();
		Nlv = Application.loadedLevel;
		// Sets the last index handled, so levels up to 26 loop over indices 0 to 12 and later ones
		// over 0 to 13.
		if(Nlv<=26){Col=12;}else
		{
			Col=13;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Dead && ChContr.dead) {
			for(int a=0;a<=Col;a++)
			{
				// The element named Timer is coloured through its Text; the others through their
				// Image.
				if(Button[a].name=="Timer")
				{
					Button[a].GetComponent<Text>().color=new Color(0,0,0,0);
				}
				else{
				Button[a].GetComponent<Image>().color=new Color(0,0,0,0);
				Button[a].GetComponent<Image>().raycastTarget=false;
				}
				
				if(a==Col){Dead=false;}
			}
		} else if (!Dead && !ChContr.dead) {
			for(int a=0;a<=Col;a++)
			{
				if(Button[a].name=="Timer")
				{
					if(Nlv<26)
					{
					Button[a].GetComponent<Text>().color=new Color(1,1,1,1);
					}
					else
					{
						Button[a].GetComponent<Text>().color=new Color(0.0078f,0.019f,0.2588f,1);
					}
				}
				else if(Button[a].name=="Key")
				{
					if(Nlv>=26)
					{
						Button[a].GetComponent<Image>().color=new Color(0.0078f,0.019f,0.2588f,1);
						Button[a].GetComponent<Image>().raycastTarget=true;
					}
					else
					{
						Button[a].GetComponent<Image>().color=new Color(1,1,1,1);
						Button[a].GetComponent<Image>().raycastTarget=true;
					}
					
				}
				else{
					Button[a].GetComponent<Image>().color=new Color(1,1,1,1);
					Button[a].GetComponent<Image>().raycastTarget=true;
				}
				
				if(a==Col){Dead=true;}
			}
		}
	}
}
