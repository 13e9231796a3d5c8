using UnityEngine;

/// <summary>
/// Keeps the camera behind its target, at the distance saved in "distanceFollow" and a little
/// above, looking at it, while go is true.
/// </summary>
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public bool go = true;

	void LateUpdate () {
		if (!go || target == null) {
			return;
		}
		transform.position = target.position - target.forward * PlayerPrefs.GetFloat ("distanceFollow") + Vector3.up * 2;
		transform.LookAt (target);
	}
}
