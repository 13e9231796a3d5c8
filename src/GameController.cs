/*
 * Sets up and runs one race: it picks one of nine tracks with its matching start grid and minimap,
 * recolours the chosen car, scatters ten perks on track waypoints and spawns AI cars by race type,
 * then runs a countdown before releasing all cars. While racing, a coroutine re-ranks the cars
 * every second by laps, waypoint and distance to the next waypoint, storing the names in pos and
 * the player's place in posText. GameOver takes the player's time, reads pos to fill the result
 * rows and award earnings, and then coroutines reveal the result panel four seconds later. The
 * RaceType value in PlayerPrefs ("rival", "time" or anything else) selects the branch at every
 * stage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public Transform[] enemyVehical;
	public Transform playerPosition;
	public Transform track;
	public Transform startPos;
	public Transform perkPos;
	public Transform map;
	public Transform timestart;
	public Transform gameOver;
	/// <summary>
	/// Spawned AI car roots: a rival race fills only slot 0, the default race fills all three, and
	/// a timed race fills none. Each root's child 0 carries the Waypoints and Rigidbody that
	/// StartRace and TestPosition use.
	/// </summary>
	Transform[] tempInstances = new Transform[3];
	/// <summary>
	/// Assigned in StartRace from the object tagged Player, so it stays null until the countdown
	/// ends; w8 and w88 hide it.
	/// </summary>
	Transform player;
	/// <summary>
	/// One index shared by track, startPos and map so that the active track, its grid and its
	/// minimap match; all three parents need their children in the same order.
	/// </summary>
	int tempRand;
	Transform temptrack;
	Transform tempstart;
	Transform tempmap;
	public Text posText;
	public Text lapText;
	/// <summary>
	/// Start adds onto whatever value is already here, so a nonzero inspector value carries into
	/// the lap length.
	/// </summary>
	public float totalDistance;

	public TextMesh raceText;

	public Material[] carmaterial;
	public Material wheelmaterial;

	public Transform gameOverAdd;



	void Start () {

		// Resets this race's earnings; GameOver adds the prize here and then adds this total to
		// TotalEarning.
		PlayerPrefs.SetInt ("gameEarning", 0);
		// Only values 0 to 4 recolour the material of the car indexed by Vehicle, and any other
		// value leaves its colour as it was. The wheel reflect colour below follows the same
		// scheme.
		if (PlayerPrefs.GetInt ("selectedColor") == 0) {
			carmaterial[PlayerPrefs.GetInt("Vehicle")].SetColor ("_Color", Color.red);
		} else if (PlayerPrefs.GetInt ("selectedColor") == 1) {
			carmaterial[PlayerPrefs.GetInt("Vehicle")].SetColor ("_Color", Color.grey);
		} else if (PlayerPrefs.GetInt ("selectedColor") == 2) {
			carmaterial[PlayerPrefs.GetInt("Vehicle")].SetColor ("_Color", Color.blue);
		} else if (PlayerPrefs.GetInt ("selectedColor") == 3) {
			carmaterial[PlayerPrefs.GetInt("Vehicle")].SetColor ("_Color", Color.green);
		} else if (PlayerPrefs.GetInt ("selectedColor") == 4) {
			carmaterial[PlayerPrefs.GetInt("Vehicle")].SetColor ("_Color", Color.yellow);
		}

		if (PlayerPrefs.GetInt ("selectedDisk") == 0) {
			wheelmaterial.SetColor ("_ReflectColor", Color.red);
		} else if (PlayerPrefs.GetInt ("selectedDisk") == 1) {
			wheelmaterial.SetColor ("_ReflectColor", Color.grey);
		} else if (PlayerPrefs.GetInt ("selectedDisk") == 2) {
			wheelmaterial.SetColor ("_ReflectColor", Color.blue);
		} else if (PlayerPrefs.GetInt ("selectedDisk") == 3) {
			wheelmaterial.SetColor ("_ReflectColor", Color.green);
		} else if (PlayerPrefs.GetInt ("selectedDisk") == 4) {
			wheelmaterial.SetColor ("_ReflectColor", Color.yellow);
		}

		// The integer Random.Range excludes its max, so this yields 0 to 8.
		tempRand = Random.Range (0, 9);

		temptrack = track.GetChild (tempRand);
		temptrack.gameObject.SetActive (true);

		tempstart = startPos.GetChild (tempRand);
		// Start slot children 0 to 2 are AI grid spots, and child 3 is where the player is placed.
		Transform pos1 = tempstart.GetChild(0);
		Transform pos2 = tempstart.GetChild(1);
		Transform pos3 = tempstart.GetChild(2);
		playerPosition.position = tempstart.GetChild(3).position;
		playerPosition.rotation = tempstart.GetChild(3).rotation;

		tempmap = map.GetChild (tempRand);
		tempmap.gameObject.SetActive (true);
	

		// Puts each of the ten perks on a different track waypoint, keeping the perk's own height.
		// Indices come from 0 to childCount - 2, so the last waypoint is never used, and the retry
		// loop ends only while free indices remain, so the track needs eleven or more waypoints.
		for (int i = 0; i < 10; i++) {
			
			bool cond = true;
			int randNumber = 0;
			while (cond) {
				
				randNumber = Random.Range (0, (temptrack.childCount - 1));
				if (randomlist.Contains (randNumber)) {
				} else {
					randomlist.Add (randNumber);
					cond = false;
				}
				
			}
			
			perkPos.GetChild (i).position = new Vector3(temptrack.GetChild(randNumber).position.x, perkPos.GetChild(i).position.y, temptrack.GetChild(randNumber).position.z);
			
		}
		perkPos.GetComponent<WPSetting> ().enabled = true;


		if (PlayerPrefs.GetString ("RaceType") == "rival") {
			
			// Random.Range(0, 2) picks enemy prefab 0 or 1. The lone rival takes grid slot 3, and
			// the text shows 2/2 until TestPosition updates it.
			tempInstances [0] = (Transform)Instantiate (enemyVehical [Random.Range (0, 2)], pos3.position, pos3.rotation);
			tempInstances [0].gameObject.SetActive (true);

			posText.text = "2/2";

		} else if (PlayerPrefs.GetString ("RaceType") == "time") {

			// A timed race lost before must not keep this one from paying.
			PlayerPrefs.SetString ("lose", "");
			// With no opponents, the position and lap panels are hidden, and StartRace never
			// starts TestPosition.
			posText.transform.parent.gameObject.SetActive (false);
			lapText.transform.parent.gameObject.SetActive (false);

		} else {

			tempInstances [0] = (Transform)Instantiate (enemyVehical [0], pos1.position, pos1.rotation);
			tempInstances [0].gameObject.SetActive (true);
				
			tempInstances [1] = (Transform)Instantiate (enemyVehical [1], pos2.position, pos2.rotation);
			tempInstances [1].gameObject.SetActive (true);
				
			tempInstances [2] = (Transform)Instantiate (enemyVehical [2], pos3.position, pos3.rotation);
			tempInstances [2].gameObject.SetActive (true);
		}



		// raceFont's countdown lasts four seconds, matching StartRace's four-second wait before
		// the cars are released.
		StartCoroutine (raceFont ());
		StartCoroutine (StartRace ());

		// Sums the closed loop of waypoints, including the last back to the first, then scales by
		// ten. Example: waypoints at (0,0,0), (3,0,4) and (3,0,0) give 5 + 4 + 3 = 12, stored as
		// 120.
		for (int i = 0; i < temptrack.childCount; i++) {
			if (i == temptrack.childCount - 1) {
				totalDistance += Vector3.Distance (temptrack.GetChild (i).position, temptrack.GetChild (0).position);
			} else {
				totalDistance += Vector3.Distance (temptrack.GetChild (i).position, temptrack.GetChild (i + 1).position);
			}
		}
		totalDistance *= 10;
	}

	/// <summary>
	/// min and sec are the player's finishing time. Each result row is three children, with the
	/// name at 1, 4, 7 and 10 and the time at 2, 5, 8 and 11. Only the player's row shows the real
	/// time; the other rows get times offset by whole minutes with fixed seconds. Rows are matched
	/// against the name "Player" only, so a car renamed "Player1" matches no branch and earns
	/// nothing here.
	/// </summary>
	public void GameOver(int min, int sec) {

		// A rival win pays 5000 and a loss pays nothing. Example: min 2 and sec 7 show 2:07 for
		// the player and 3:33 for the rival.
		if (PlayerPrefs.GetString ("RaceType") == "rival") {
			gameOver.GetChild (1).GetComponent<Text> ().text = pos [0];
			gameOver.GetChild (4).GetComponent<Text> ().text = pos [1];

			if (pos [0] == "Player") {
				PlayerPrefs.SetInt ("gameEarning", PlayerPrefs.GetInt ("gameEarning") + 5000);
				gameOver.GetChild (2).GetComponent<Text> ().text = min.ToString () + ":" + sec.ToString ("00");
				gameOver.GetChild (1).GetComponent<Text> ().color = Color.green;
				gameOver.GetChild (5).GetComponent<Text> ().text = (min + 1).ToString () + ":33";
			} else if (pos [1] == "Player") {
				gameOver.GetChild (2).GetComponent<Text> ().text = (min-1).ToString () + ":12";
				gameOver.GetChild (5).GetComponent<Text> ().text = min.ToString () + ":" + sec.ToString ("00");
				gameOver.GetChild (4).GetComponent<Text> ().color = Color.green;
			}

			StartCoroutine (w88 ());
			
		} else {
			gameOver.GetChild (1).GetComponent<Text> ().text = pos [0];
			gameOver.GetChild (4).GetComponent<Text> ().text = pos [1];
			gameOver.GetChild (7).GetComponent<Text> ().text = pos [2];
			gameOver.GetChild (10).GetComponent<Text> ().text = pos [3];

			// The prize by place is 5000, 2500 and 1000, and fourth place gets nothing.
			if (pos [0] == "Player") {
				PlayerPrefs.SetInt ("gameEarning", PlayerPrefs.GetInt ("gameEarning") + 5000);
				gameOver.GetChild (2).GetComponent<Text> ().text = min.ToString () + ":" + sec.ToString ("00");
				gameOver.GetChild (1).GetComponent<Text> ().color = Color.green;
				gameOver.GetChild (5).GetComponent<Text> ().text = (min + 1).ToString () + ":25";
				gameOver.GetChild (8).GetComponent<Text> ().text = (min + 1).ToString () + ":38";
				gameOver.GetChild (11).GetComponent<Text> ().text = (min + 2).ToString () + ":53";
			
			} else if (pos [1] == "Player") {
				PlayerPrefs.SetInt ("gameEarning", PlayerPrefs.GetInt ("gameEarning") + 2500);
				gameOver.GetChild (2).GetComponent<Text> ().text = (min-1).ToString () + ":10";
				gameOver.GetChild (5).GetComponent<Text> ().text = min.ToString () + ":" + sec.ToString ("00");
				gameOver.GetChild (4).GetComponent<Text> ().color = Color.green;
				gameOver.GetChild (8).GetComponent<Text> ().text = (min + 1).ToString () + ":16";
				gameOver.GetChild (11).GetComponent<Text> ().text = (min + 2).ToString () + ":42";
			
			} else if (pos [2] == "Player") {
				PlayerPrefs.SetInt ("gameEarning", PlayerPrefs.GetInt ("gameEarning") + 1000);
				gameOver.GetChild (2).GetComponent<Text> ().text =( min-2).ToString () + ":22";
				gameOver.GetChild (5).GetComponent<Text> ().text = (min-1).ToString () + ":36";
				gameOver.GetChild (8).GetComponent<Text> ().text = min.ToString () + ":" + sec.ToString ("00");
				gameOver.GetChild (7).GetComponent<Text> ().color = Color.green;
				gameOver.GetChild (11).GetComponent<Text> ().text = (min + 1).ToString () + ":27";
			
			} else if (pos [3] == "Player") {
				gameOver.GetChild (2).GetComponent<Text> ().text = (min-2).ToString () + ":41";
				gameOver.GetChild (5).GetComponent<Text> ().text = (min-1).ToString () + ":06";
				gameOver.GetChild (8).GetComponent<Text> ().text = (min-1).ToString () + ":18";
				gameOver.GetChild (11).GetComponent<Text> ().text = min.ToString () + ":" + sec.ToString ("00");
				gameOver.GetChild (10).GetComponent<Text> ().color = Color.green;
			
			}


			StartCoroutine (w8());
		}
		// Child 14's first child shows this race's earnings, which are then added to TotalEarning.
		gameOver.GetChild (14).GetChild(0).GetComponent<Text> ().text = "$" + PlayerPrefs.GetInt ("gameEarning").ToString ();

		PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") + PlayerPrefs.GetInt ("gameEarning"));
	}

	/// <summary>
	/// Four seconds after the finish, hides the player car, child 11 of the UI root and the object
	/// named MapCamera, shows gameOverAdd, starts the two-row reveal, and loads an interstitial on
	/// Android. GameObject.Find returns only active objects, so MapCamera must still be active
	/// here.
	/// </summary>
	IEnumerator w88()
	{
		yield return new WaitForSeconds (4f);
		player.gameObject.SetActive (false);
		gameOver.root.transform.GetChild (11).gameObject.SetActive (false);
		GameObject.Find ("MapCamera").SetActive (false);
		gameOverAdd.gameObject.SetActive (true);
		StartCoroutine (gameOverRival());
		if (Application.platform == RuntimePlatform.Android) {
			AdmobAd.Instance ().LoadInterstitialAd (false);
		}

	}

	/// <summary>
	/// Reveals rows three children at a time, half a second apart: i = 0 shows 0 to 2, i = 3 shows
	/// 3 to 5, and i = 6 ends the loop. Only the two rival rows appear before children 12 to 14.
	/// </summary>
	IEnumerator gameOverRival()
	{
		gameOver.gameObject.SetActive (true);
		for (int i = 0; i < 4;) {
			gameOver.GetChild (i).gameObject.SetActive (true);
			gameOver.GetChild (i+1).gameObject.SetActive (true);
			gameOver.GetChild (i+2).gameObject.SetActive (true);
			yield return new WaitForSeconds (0.5f);
			i += 3;

		}
		gameOver.GetChild (12).gameObject.SetActive (true);
		gameOver.GetChild (13).gameObject.SetActive (true);
		gameOver.GetChild (14).gameObject.SetActive (true);
	}

	/// <summary>
	/// Same delay and hiding as w88, but it ends in the full reveal.
	/// </summary>
	IEnumerator w8()
	{
		yield return new WaitForSeconds (4f);
		player.gameObject.SetActive (false);
		gameOver.root.transform.GetChild (11).gameObject.SetActive (false);
		gameOverAdd.gameObject.SetActive (true);
		GameObject.Find ("MapCamera").SetActive (false);
		StartCoroutine (gameOverAnime());
		if (Application.platform == RuntimePlatform.Android) {
			AdmobAd.Instance ().LoadInterstitialAd (false);
		}
	}

	/// <summary>
	/// Shows children in triples until childCount is reached. Nothing checks i + 1 and i + 2
	/// against the bounds, so childCount must be a multiple of three.
	/// </summary>
	IEnumerator gameOverAnime()
	{
		gameOver.gameObject.SetActive (true);
		for (int i = 0; i < gameOver.childCount;) {
			gameOver.GetChild (i).gameObject.SetActive (true);
			gameOver.GetChild (i+1).gameObject.SetActive (true);
			gameOver.GetChild (i+2).gameObject.SetActive (true);
			yield return new WaitForSeconds (0.5f);
			i += 3;
		}
	}

	/// <summary>
	/// Shows 3, 2, 1 and then GO! for one second each, and ends after four seconds when cts reaches
	/// -1.
	/// </summary>
	IEnumerator raceFont() {

		int cts = 3;

		while (cts >= 0) {
			if (cts == 0) {
				raceText.text = "GO!";
			} else {
				raceText.text = cts.ToString ();
			}
			yield return new WaitForSeconds (1f);
			cts--;
		}
	}


	/// <summary>
	/// Waypoint indices that already hold a perk, so that no two perks share one.
	/// </summary>
	List<int> randomlist = new List<int> ();


	IEnumerator StartRace()
	{
		yield return new WaitForSeconds (4f);

		if (PlayerPrefs.GetString ("RaceType") == "rival") {
			tempInstances [0].GetChild (0).GetComponent<Waypoints> ().target = temptrack;
			// Integer range, so the rival's speed is 35 to 44; the other AI cars keep their own
			// speed.
			tempInstances [0].GetChild (0).GetComponent<Waypoints> ().speed = Random.Range(35,45);
			tempInstances [0].GetChild (0).GetComponent<Waypoints> ().enabled = true;
			// Turning kinematic off hands the body to physics so that it can move.
			tempInstances [0].GetChild (0).GetComponent<Rigidbody> ().isKinematic = false;

			// These names are what TestPosition copies into pos and what GameOver prints.
			tempInstances [0].GetChild (0).transform.name = "Rival";
		} else if (PlayerPrefs.GetString ("RaceType") == "time") {

		} else {
			tempInstances [0].GetChild (0).GetComponent<Waypoints> ().target = temptrack;
			tempInstances [0].GetChild (0).GetComponent<Waypoints> ().enabled = true;
			tempInstances [0].GetChild (0).GetComponent<Rigidbody> ().isKinematic = false;

			tempInstances [0].GetChild (0).transform.name = "Michel";

			tempInstances [1].GetChild (0).GetComponent<Waypoints> ().target = temptrack;
			tempInstances [1].GetChild (0).GetComponent<Waypoints> ().enabled = true;
			tempInstances [1].GetChild (0).GetComponent<Rigidbody> ().isKinematic = false;

			tempInstances [1].GetChild (0).transform.name = "Trevor";

			tempInstances [2].GetChild (0).GetComponent<Waypoints> ().target = temptrack;
			tempInstances [2].GetChild (0).GetComponent<Waypoints> ().enabled = true;
			tempInstances [2].GetChild (0).GetComponent<Rigidbody> ().isKinematic = false;

			tempInstances [2].GetChild (0).transform.name = "Franklin";
		}



		// The player car is found by tag and gets the same waypoint tracking that chkLap ranks by.
		// A car named "Monster Truck 4(Clone)" becomes "Player1" rather than "Player";
		// TestPosition accepts both names.
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		player.GetComponent<Waypoints> ().target = temptrack;
		player.GetComponent<Waypoints> ().enabled = true;
		player.GetComponent<Rigidbody> ().isKinematic = false;
		if (player.transform.name == "Monster Truck 4(Clone)") {
			player.transform.name = "Player1";
		} else {
			player.transform.name = "Player";
		}

		timestart.GetComponent<timer> ().enabled = true;


		raceText.transform.root.gameObject.SetActive (false);

		if (PlayerPrefs.GetString ("RaceType") != "time") {
			StartCoroutine (TestPosition ());
		}
	}

	/// <summary>
	/// Sorts in place in ascending order of distanceTravelCar and returns the same list. Pass k
	/// leaves the k-th largest at the end, so the inner range shrinks by one each pass.
	/// </summary>
	public List<Transform> bubblesort(List<Transform> a)
	{
	
		for (int k = 1; k <= a.Count; k++) {
	
			for (int i = 0; i < (a.Count - k); i++) {
				if (a [i].GetComponent<Waypoints> ().distanceTravelCar () > a [i + 1].GetComponent<Waypoints> ().distanceTravelCar ()) {
					Transform temp = a [i];
					a [i] = a [i + 1];
					a [i + 1] = temp;
								
				}
			}
		}
		return a;
	}

	/// <summary>
	/// Every second, rebuilds the car list, ranks it with chkLap, copies the names into pos and
	/// writes the player's place as place/count. It then clears the list and starts a fresh copy of
	/// itself, with no end condition. In a rival race only pos[0] and pos[1] are written.
	/// </summary>
	IEnumerator TestPosition() {

		yield return new WaitForSeconds (1f);
		position.Add(tempInstances[0].GetChild(0));
		// A rival race has only the one rival.
		if (PlayerPrefs.GetString ("RaceType") != "rival") {
			position.Add(tempInstances[1].GetChild(0));
			position.Add(tempInstances[2].GetChild(0));
		}
		position.Add(player);
		position = chkLap (position);

		for (int i = 0; i < position.Count; i++) {
			pos [i] = position[i].name;
		}
		
		for (int i = 0; i < pos.Length; i++) {
			if (pos [i] == "Player" || pos [i] == "Player1") {
				// Example: a player third of four cars gives 3/4.
				posText.text = (i + 1).ToString () + "/" + position.Count.ToString ();
			}
		}
		position.Clear ();

		StartCoroutine (TestPosition ());
	}

	/// <summary>
	/// A bubble sort that puts the leader first: more laps ranks ahead, then a higher waypoint
	/// index, then a smaller distance to the next waypoint. Example: on the same lap and waypoint,
	/// a car 4 units from its next waypoint ranks above one 10 units away. It sorts in place and
	/// returns the same list.
	/// </summary>
	public List<Transform> chkLap(List<Transform> a)
	{
		
		for (int k = 1; k <= a.Count; k++) {
			
			for (int i = 0; i < (a.Count - k); i++) {
				if (a [i].GetComponent<Waypoints> ().lapcoverd < a[i+1].GetComponent<Waypoints> ().lapcoverd) {
					Transform temp = a [i];
					a [i] = a [i + 1];
					a [i + 1] = temp;
					
				} else if (a [i].GetComponent<Waypoints> ().lapcoverd == a[i+1].GetComponent<Waypoints> ().lapcoverd) {
					if (a [i].GetComponent<Waypoints> ().waypoint < a [i + 1].GetComponent<Waypoints> ().waypoint) {
						Transform temp = a [i];
						a [i] = a [i + 1];
						a [i + 1] = temp;
						
					} else if (a [i].GetComponent<Waypoints> ().waypoint == a [i + 1].GetComponent<Waypoints> ().waypoint) {
						if (a [i].GetComponent<Waypoints> ().DistanceFromNextWayPoint () > a [i + 1].GetComponent<Waypoints> ().DistanceFromNextWayPoint ()) {
							Transform temp = a [i];
							a [i] = a [i + 1];
							a [i + 1] = temp;
						}
					}
				}
			}
		}
		return a;
	}
	/// <summary>
	/// Car names in race order from the latest TestPosition tick; GameOver reads them.
	/// </summary>
	[HideInInspector]
	public string[] pos = new string[4];

	/// <summary>
	/// Scratch list that TestPosition refills and clears on each tick.
	/// </summary>
	[HideInInspector]

	public List<Transform> position = new List<Transform>();

}
