// Stand-in for the weapons effects pack's reflecting laser: a flag that writes one console line
// when the laser starts and when it stops firing.
using UnityEngine;

public class csLaser_MirrorReflect : MonoBehaviour
{
    bool firing;

    public bool isLaserFire
    {
        get { return firing; }
        set
        {
            if (value != firing) Debug.Log("[laser] " + name + (value ? " firing" : " stopped"));
            firing = value;
        }
    }
}
