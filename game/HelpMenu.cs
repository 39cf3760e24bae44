/*
 * Runs a four-page help screen where the Blue, Red, Chec and Next groups of UI objects are shown
 * one at a time. Update moves to the next page when the current Esc entry's HelpButtonEsc has its
 * esc flag set. It then reads the next entry's component, so each page needs its own dismissal.
 * After the last page, scene index 1 loads. Every frame the four show/hide methods reapply the
 * current page's visibility.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpMenu : MonoBehaviour {

	/// <summary>
	/// Current page: 0 Blue, 1 Red, 2 Chec, 3 Next, 4 leave the help screen.
	/// </summary>
	private int Ind=0;
	public GameObject[] Next;
	public GameObject[] Blue;
	public GameObject[] Red;
	public GameObject[] Chec;
	/// <summary>
	/// One dismissal object per page; Esc[4] is read as the last page closes, so this needs at
	/// least five entries.
	/// </summary>
	public GameObject[] Esc;
	private HelpButtonEsc esc;

	/// <summary>
	/// Update's switch has no case 0, so page 0's state is set up only here.
	/// </summary>
	void Start () {
		NextF (false);
		ChecF (false);
		BlueF (true);
		RedF (false);
		esc = Esc [Ind].gameObject.GetComponent<HelpButtonEsc> ();
	}
	void Update () {
		// From page 3 one more dismissal makes Ind 4, and Esc[4] is read on the next line; the
		// guard stops it there.
		if (esc.esc && Ind <= 3) {
			Ind++;
			esc = Esc [Ind].gameObject.GetComponent<HelpButtonEsc> ();
		}
		switch (Ind) {
			case 1:
					BlueF (false);
					RedF (true);
					ChecF (false);
					NextF (false);
				
				break;
			case 2:
					BlueF (false);
					RedF (false);
					ChecF (true);
					NextF (false);
				
				break;
			case 3:
					BlueF (false);
					RedF (false);
					ChecF (false);
					NextF (true);
				
				break;
			// Ind stays 4, so this load call repeats every frame until the scene changes.
			case 4:
				Application.LoadLevel (1);
				break;
		}
	}
	/// <summary>
	/// Shows (b true) or hides items 1 to 8 of Blue; item 0 is never touched, so Blue needs nine
	/// entries. Text named TextB or EscO becomes opaque white, an Image named S opaque blue, and
	/// other Images opaque white. Hiding makes each item fully transparent and turns off
	/// raycastTarget so it takes no clicks.
	/// </summary>
	public void BlueF(bool b){
		for (int i = 1; i < 9; i++) {
			if (Blue [i].gameObject.name == "TextB" || Blue [i].gameObject.name == "EscO") {
				if (b) {
					Blue [i].GetComponent<Text> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Blue [i].GetComponent<Text> ().color = new Color (0f, 0f, 0f, 0f);
				Blue[i].GetComponent<Text>().raycastTarget=b;
			}
			else if(Blue[i].gameObject.name == "S"){
				if (b) {
					Blue [i].GetComponent<Image> ().color = new Color (0f, 0f, 1f, 1.0f);
				}
				else
					Blue [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Blue[i].GetComponent<Image>().raycastTarget=b;
			}
			else{
				if (b) {
					Blue [i].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Blue [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Blue[i].GetComponent<Image>().raycastTarget=b;
			}
		}
	}
	/// <summary>
	/// Same rule as BlueF over Red items 1 to 8, with TextR as the text name.
	/// </summary>
	public void RedF(bool b){
		for (int i = 1; i < 9; i++) {
			if (Red [i].gameObject.name == "TextR" || Red [i].gameObject.name == "EscO") {
				if (b) {
					Red [i].GetComponent<Text> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Red [i].GetComponent<Text> ().color = new Color (0f, 0f, 0f, 0f);
				Red[i].GetComponent<Text>().raycastTarget=b;
			}
			else if(Red[i].gameObject.name == "S"){
				if (b) {
					Red [i].GetComponent<Image> ().color = new Color (0f, 0f, 1f, 1.0f);
				}
				else
					Red [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Red[i].GetComponent<Image>().raycastTarget=b;
			}
			else{
				if (b) {
					Red [i].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Red [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Red[i].GetComponent<Image>().raycastTarget=b;
			}
		}
	}
	/// <summary>
	/// Same rule as BlueF over Chec items 1 to 11, so Chec needs twelve entries.
	/// </summary>
	public void ChecF(bool b){
		for (int i = 1; i < 12; i++) {
			if (Chec [i].gameObject.name == "TextC" || Chec [i].gameObject.name == "EscO") {
				if (b) {
					Chec [i].GetComponent<Text> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Chec [i].GetComponent<Text> ().color = new Color (0f, 0f, 0f, 0f);
				Chec[i].GetComponent<Text>().raycastTarget=b;
			}
			else if(Chec[i].gameObject.name == "S"){
				if (b) {
					Chec [i].GetComponent<Image> ().color = new Color (0f, 0f, 1f, 1.0f);
				}
				else
					Chec [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Chec[i].GetComponent<Image>().raycastTarget=b;
			}
			else{
				if (b) {
					Chec [i].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Chec [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Chec[i].GetComponent<Image>().raycastTarget=b;
			}
		}
	}
	/// <summary>
	/// Same rule as BlueF over Next items 1 to 11, with TextN as the text name.
	/// </summary>
	public void NextF(bool b){
		for (int i = 1; i < 12; i++) {
			if (Next [i].gameObject.name == "TextN" || Next [i].gameObject.name == "EscO") {
				if (b) {
					Next [i].GetComponent<Text> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Next [i].GetComponent<Text> ().color = new Color (0f, 0f, 0f, 0f);
				Next[i].GetComponent<Text>().raycastTarget=b;
			}
			else if(Next[i].gameObject.name == "S"){
				if (b) {
					Next [i].GetComponent<Image> ().color = new Color (0f, 0f, 1f, 1.0f);
				}
				else
					Next [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Next[i].GetComponent<Image>().raycastTarget=b;
			}
			else{
				if (b) {
					Next [i].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1.0f);
				}
				else
					Next [i].GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
				Next[i].GetComponent<Image>().raycastTarget=b;
			}
		}
	}
}
