using UnityEngine;

/// <summary>
/// Holds the eight cars, in the order of the garage's List; the menus hand it the chosen car.
/// </summary>
public class ControlScript : MonoBehaviour {

	public GameObject[] vehicles;
}
