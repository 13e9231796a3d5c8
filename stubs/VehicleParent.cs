// Stand-in for the vehicle physics package's vehicle: it holds the tuning values and drives nothing.
using UnityEngine;

public class VehicleParent : MonoBehaviour
{
    public float maxDrive;
    public float nitrous;
    public float handling;
    public float boost;
}
