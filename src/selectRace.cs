using UnityEngine;

/// <summary>
/// On each item of the level selection ring: a tap on the item in front saves its race type and
/// opens the race.
/// </summary>
public class selectRace : MonoBehaviour {

	public string raceType;

	void OnMouseDown () {
		if (GetComponent<ScreenDistance> ().clickable) {
			PlayerPrefs.SetString ("RaceType", raceType);
			Application.LoadLevel ("Race");
		}
	}
}
