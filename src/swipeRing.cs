using UnityEngine;

/// <summary>
/// Writes "xaxis" for Origin: a horizontal swipe turns the ring by exactly one item.
/// </summary>
public class swipeRing : MonoBehaviour {

	public Origin ring;
	Vector2 start;
	int frames;

	void Update () {
		if (frames > 0) {
			frames--;
			if (frames == 0) {
				PlayerPrefs.SetFloat ("xaxis", 0);
			}
		}
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				start = touch.position;
			}
			if (touch.phase == TouchPhase.Ended && frames == 0 && Mathf.Abs (touch.position.x - start.x) > 50) {
				// Origin turns 12 degrees a frame for each unit of "xaxis", so one item takes
				// 360 / numberofPoints / 12 frames.
				frames = 360 / ring.numberofPoints / 12;
				PlayerPrefs.SetFloat ("xaxis", touch.position.x < start.x ? -1 : 1);
			}
		}
	}
}
