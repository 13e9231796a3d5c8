using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Takes a car round its track. The children of target are the waypoints in order; waypoint is the
/// index of the next one and temp is that waypoint. With a speed above 0 the car faces temp and
/// drives at it; the player's car keeps speed 0 and is driven by its player.
/// </summary>
public class Waypoints : MonoBehaviour {

	public Transform target;
	public float speed;
	public int waypoint;
	public Transform temp;
	public int lapcoverd;
	/// <summary>
	/// Names of the waypoints passed this lap.
	/// </summary>
	public List<string> tempname = new List<string>();

	float travelled;
	Vector3 lastPosition;

	void Start () {
		lastPosition = transform.position;
	}

	void Update () {
		if (target == null) {
			return;
		}
		temp = target.GetChild (waypoint);
		travelled += Vector3.Distance (transform.position, lastPosition);
		lastPosition = transform.position;
		if (speed > 0) {
			transform.LookAt (temp.position);
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}
	}

	/// <summary>
	/// Only the next waypoint counts. After the last one the car starts a new lap at waypoint 0.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (!enabled || target == null || other.transform != target.GetChild (waypoint)) {
			return;
		}
		tempname.Add (other.name);
		waypoint++;
		if (waypoint == target.childCount) {
			waypoint = 0;
			lapcoverd++;
			tempname.Clear ();
		}
		temp = target.GetChild (waypoint);
	}

	public float DistanceFromNextWayPoint () {
		return Vector3.Distance (transform.position, temp.position);
	}

	/// <summary>
	/// The distance the car has moved since it was enabled.
	/// </summary>
	public float distanceTravelCar () {
		return travelled;
	}
}
