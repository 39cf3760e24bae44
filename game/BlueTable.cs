using UnityEngine;

/// <summary>
/// Blue table pick-up; Wert leaves it where it is while Sost is set.
/// </summary>
public class BlueTable : MonoBehaviour {

    public bool Sost;
}
