/*
 * Adds 0.5 boost when the vehicle touches a "perk" trigger, then hides that pickup.
 */
using UnityEngine;

public class Perk : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.collider.tag == "perk")
		{
			other.gameObject.SetActive(false);
			gameObject.GetComponent<VehicleParent>().boost += 0.5f;
	}
	}
}
