// Stand-in for the weapons effects pack's continuous laser: a flag that writes one console line
// when the laser starts and when it stops firing.
using UnityEngine;

public class csLaser_ContinueFiring : MonoBehaviour
{
    bool firing;

    public bool LaserFireLoop
    {
        get { return firing; }
        set
        {
            if (value != firing) Debug.Log("[laser] " + name + (value ? " firing" : " stopped"));
            firing = value;
        }
    }
}
