/*
 * Resizes and localises a TextMesh at start. The length of its authored text picks both the font
 * size and the message that replaces it. The "Lang" preference picks Russian or English wording,
 * and a scene build index below 26 selects the chalk wording, 26 and up the pen wording.
 */
using UnityEngine;

public class TextLang : MonoBehaviour
{
    private int N;
    private int ind;
    // Use this for initialization
    void Start()
    {
        ind = Application.loadedLevel;

        if (GetComponent<TextMesh>())
        {
            // N keeps the length of the authored text before replacement; the later checks use
            // this value, not the new text.
            N = GetComponent<TextMesh>().text.Length;
            // Texts under 40 characters get size 180 and longer ones 115; for example, a
            // 54-character text gets 115.
            if (N < 40)
            {
                GetComponent<TextMesh>().fontSize = 180;
            }
            else
            {
                GetComponent<TextMesh>().fontSize = 115;
            }
        }

        if (GetComponent<TextMesh>())
        {
            if (PlayerPrefs.GetString("Lang") == "Ru")
            {
                // Length acts as the message key: exactly 54 selects the skip-level prompt, over
                // 55 the checkpoint prompt, and under 40 the not-enough message. Lengths 40–53 and
                // exactly 55 keep the authored text.
                if(N == 54) 
                {
                    if (ind < 26)
                    {
                        GetComponent<TextMesh>().text = "Пропуск уровня стоит 5 мела.\n       Пропустить уровень?";
                    }else
                    {
                        GetComponent<TextMesh>().text = "Пропуск уровня стоит 5 ручек.\n       Пропустить уровень?";
                    }
                }
                else if (N > 55)
                {
                    if (ind < 26)
                    {
                        GetComponent<TextMesh>().text = "Загрузка чекпойнта стоит\n1 мел. Загрузить чекпойнт?";
                    }
                    else
                    {
                        GetComponent<TextMesh>().text = "Загрузка чекпойнта стоит\n1 ручку. Загрузить чекпойнт?";
                    }
                }
                else if (N < 40)
                {
                    if (ind < 26)
                    {
                        GetComponent<TextMesh>().text = "Недостаточно мела";
                    }
                    else
                    {
                        GetComponent<TextMesh>().text = "Недостаточно ручек";
                    }
                }
            }
            else
            {
                // The English branch runs for any "Lang" value other than "Ru", including an unset
                // key, which reads as an empty string.
                if (N == 54)
                {
                    if (ind < 26)
                    {
                        GetComponent<TextMesh>().text = "To skip a level, you must pay \n       the 5 chalk. Do you agree?";
                    }
                    else
                    {
                        GetComponent<TextMesh>().text = "To skip a level, you must pay \n       the 5 pen. Do you agree?";
                    }
                }
                else if (N > 55)
                {
                    if (ind < 26)
                    {
                        GetComponent<TextMesh>().text = "To begin with check point,\n you need to pay a 1 chalk.\n         Do you agree?";
                    }
                    else
                    {
                        GetComponent<TextMesh>().text = "To begin with check point,\n you need to pay a 1 pen.\n         Do you agree?";
                    }
                }
                else if (N < 40)
                {
                    if (ind < 26)
                    {
                        GetComponent<TextMesh>().text = "Not enough chalk";
                    }
                    else
                    {
                        GetComponent<TextMesh>().text = "Not enough pen";
                    }
                }
            }
        }
    }
}
