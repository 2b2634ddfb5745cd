using UnityEngine;

/// <summary>
/// Level control. The level sets lostAllLife once the player has lost all lives.
/// </summary>
public class control : MonoBehaviour {
    public static bool lostAllLife;
}
