using UnityEngine;

/// <summary>
/// On the perk holder; the race enables it once every perk is on its waypoint.
/// </summary>
public class WPSetting : MonoBehaviour {
}
