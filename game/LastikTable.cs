using UnityEngine;

/// <summary>
/// Eraser pick-up; Wert leaves it where it is while Sost is set.
/// </summary>
public class LastikTable : MonoBehaviour {

    public bool Sost;
}
