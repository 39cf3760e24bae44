using UnityEngine;

/// <summary>
/// Key pick-up; Wert leaves it where it is while Sost is set.
/// </summary>
public class KeyTable : MonoBehaviour {

    public bool Sost;
}
