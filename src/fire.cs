using UnityEngine;

/// <summary>
/// Swaps the view between the follow camera and the gun camera; changeCam is true while the gun
/// camera is the view.
/// </summary>
public class fire : MonoBehaviour {

	public Camera followCamera;
	public Camera gunCamera;
	public bool changeCam;

	public void gunCam () {
		changeCam = !changeCam;
		gunCamera.enabled = changeCam;
		followCamera.enabled = !changeCam;
	}
}
