/*
 * Each frame, raycasts every touch from the main camera and sends OnMouseDown to whatever object a
 * newly begun touch hits.
 */
using UnityEngine;

public class TouchToMouse : MonoBehaviour {
	void Update() {
		foreach (Touch touch in Input.touches) {
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {   //will emulate mouse functions
				if (touch.phase == TouchPhase.Began) {
					hit.transform.gameObject.SendMessage("OnMouseDown");
				}
				
			}
		}
	}
}
