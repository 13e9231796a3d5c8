using UnityEngine;

/// <summary>
/// The range trigger of a turret: inRange is true while the player is inside it.
/// </summary>
public class chkRange : MonoBehaviour {

	public bool inRange;

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			inRange = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.tag == "Player") {
			inRange = false;
		}
	}
}
