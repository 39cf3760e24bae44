using UnityEngine;

/// <summary>
/// Red table pick-up; Wert leaves it where it is while Sost is set.
/// </summary>
public class RedTable : MonoBehaviour {

    public bool Sost;
}
