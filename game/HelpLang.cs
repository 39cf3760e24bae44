/*
 * At Start, sets this Text's content from the Lang PlayerPrefs string and the object's name: Ru or
 * En picks the language, and TextN, TextB, TextR or TextC picks the hint.
 */
using UnityEngine;

public class HelpLang : MonoBehaviour 
{			
   	private UnityEngine.UI.Text Txt;	
	void Start () 
	{
	Txt=GetComponent<UnityEngine.UI.Text>();	
		
	// Any other Lang value, or a name not listed, leaves the text set in the scene unchanged.
	if ( PlayerPrefs.GetString ("Lang") == "Ru")
		{		
		// Names are compared exactly, so a renamed object gets no text.
		if (this.name=="TextN")
		{
	// The \n sequences break each hint into lines.
	Txt.text="У вас есть возможность \nпропустить уровень.";	
		}
		else	
		if (this.name=="TextB")
       	{
		Txt.text="Для того чтобы быстрее \nбегать и дальше прыгать, \nа также проходить сквозь \nсиние линии, необходимо \nизменить цвет персоонажа \nна синий.";				
		}
		else	
		if (this.name=="TextR")
       	{
		Txt.text="Для того чтобы двигать \nкубы, а также проходить \nсквозь красные линии,\nнеобходимо изменить \nцвет персоонажа \nна красный.";				
		}
		else	
		if (this.name=="TextC")
       	{
		Txt.text="Если игрок активировал \nчекпоинт а после допустил \nошибку, можно начать \nигру с чекпоинта.";				
		}		
		}
		else 
		if ( PlayerPrefs.GetString ("Lang") == "En")
		{
  		if (this.name=="TextN")
		{
Txt.text="You have the option \nskip a level.";	
		}
		else	
		if (this.name=="TextB")
       	{
		Txt.text="In order to be faster \nrun and jump farther, \nas well as to pass through \nblue lines, you need to change \ncharacter's color to blue.";				
		}
		else	
		if (this.name=="TextR")
       	{
		Txt.text="In order that would move \ncubes, as well as pass \nthrough the red lines, you need \nchange the color character's \nred.";				
		}
		else	
		if (this.name=="TextC")
       	{
		Txt.text="If a player is activated \ncheckpoint and then made \nerror, you can start \ngame with a checkpoint.";				
		}
	    }	
		
	}
	
	
}
