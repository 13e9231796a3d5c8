/*
 * Runs the main menu. Start restores the saved mute state and, on first launch only, seeds every
 * upgrade value in PlayerPrefs and copies them onto the vehicles. Update turns each touch into a
 * button press by raycasting through Camra: touching down dims a button, moving restores it, and
 * lifting performs its action. The buttons are picked by child index: main children 0 to 3 are
 * start, external link, mute and unmute, and quit children 0 and 1 are quit and cancel. The
 * "audio" pref is shared by Start and Update, with 1 meaning muted.
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour {

	/// <summary>
	/// Camera that turns touch positions into rays, so it must be able to see the button colliders.
	/// </summary>
	public Camera Camra;
 
	/// <summary>
	/// Raycast result, overwritten for each touch in turn.
	/// </summary>
	private RaycastHit hit;
	private Ray myRay;
	/// <summary>
	/// Holds the last touch handled in the current frame.
	/// </summary>
	public Touch touch;
	/// <summary>
	/// Its children are found only by index, so reordering them in the hierarchy changes which
	/// action each button performs.
	/// </summary>
	public Transform main;
	private int myTouchCount;
 
	/// <summary>
	/// Shown when start is tapped, and left visible until the next scene loads.
	/// </summary>
	public Transform loading;
	/// <summary>
	/// Quit confirmation panel, whose first two children are the quit and cancel buttons.
	/// </summary>
	public Transform quit;
	/// <summary>
	/// Start reads indexes 0 to 7, so this needs at least eight entries, each with a VehicleParent;
	/// index i uses the pref keys ending in i+1.
	/// </summary>
	public Transform[] vehicals;
	/// <summary>
	/// Must carry a ControlScript, whose vehicles[0] Start sets on first launch.
	/// </summary>
	public Transform globalcontrol;
 
	void Start() {
		// When muted, the mute button (child 2) is also hidden, so only the unmute button stays
		// visible.
		if(PlayerPrefs.GetInt("audio")==1)
		{
			AudioListener.pause =true;
			AudioListener.volume = 0;
			main.GetChild(2).gameObject.SetActive(false);
		}
		
		// "FirstTime" reads 0 when the key has never been written, so this block runs once per
		// install until its last line sets it to 1.
		if(PlayerPrefs.GetInt("FirstTime")==0)
		{
			
			// Earnings and the three category counters start at zero.
			PlayerPrefs.SetInt("TotalEarning" , 0);
			PlayerPrefs.SetInt("Cat1" , 0);
			PlayerPrefs.SetInt("Cat2" , 0);
			PlayerPrefs.SetInt("Cat3" , 0);
			
			
			// Each of the slots 1 to 8 gets, for every upgrade (Engine, Nitrous, Fire, Armour), a
			// cost key starting at 1000, a level key starting at 1 and a stat key.
			PlayerPrefs.SetInt("EngineCost1" , 1000);
			PlayerPrefs.SetInt("EngineCost2" , 1000);
			PlayerPrefs.SetInt("EngineCost3" , 1000);
			PlayerPrefs.SetInt("EngineCost4" , 1000);
			PlayerPrefs.SetInt("EngineCost5" , 1000);
			PlayerPrefs.SetInt("EngineCost6" , 1000);
			PlayerPrefs.SetInt("EngineCost7" , 1000);
			PlayerPrefs.SetInt("EngineCost8" , 1000);
			
			PlayerPrefs.SetInt("LevelEngine1" , 1);
			PlayerPrefs.SetInt("LevelEngine2" , 1);
			PlayerPrefs.SetInt("LevelEngine3" , 1);
			PlayerPrefs.SetInt("LevelEngine4" , 1);
			PlayerPrefs.SetInt("LevelEngine5" , 1);
			PlayerPrefs.SetInt("LevelEngine6" , 1);
			PlayerPrefs.SetInt("LevelEngine7" , 1);
			PlayerPrefs.SetInt("LevelEngine8" , 1);
			// Engine values seed maxDrive; Fire values seed handling; Nitrous values seed nitrous
			// (on the vehicals below).
			PlayerPrefs.SetInt("Engine1" , 60);
			PlayerPrefs.SetInt("Engine2" , 60);
			PlayerPrefs.SetInt("Engine3" , 65);
			PlayerPrefs.SetInt("Engine4" , 65);
			PlayerPrefs.SetInt("Engine5" , 70);
			PlayerPrefs.SetInt("Engine6" , 70);
			PlayerPrefs.SetInt("Engine7" , 70);
			PlayerPrefs.SetInt("Engine8" , 70);
			
			
			PlayerPrefs.SetInt("NitrousCost1" , 1000);
			PlayerPrefs.SetInt("NitrousCost2" , 1000);
			PlayerPrefs.SetInt("NitrousCost3" , 1000);
			PlayerPrefs.SetInt("NitrousCost4" , 1000);
			PlayerPrefs.SetInt("NitrousCost5" , 1000);
			PlayerPrefs.SetInt("NitrousCost6" , 1000);
			PlayerPrefs.SetInt("NitrousCost7" , 1000);
			PlayerPrefs.SetInt("NitrousCost8" , 1000);
			
			PlayerPrefs.SetInt("LevelNitrous1" , 1);
			PlayerPrefs.SetInt("LevelNitrous2" , 1);
			PlayerPrefs.SetInt("LevelNitrous3" , 1);
			PlayerPrefs.SetInt("LevelNitrous4" , 1);
			PlayerPrefs.SetInt("LevelNitrous5" , 1);
			PlayerPrefs.SetInt("LevelNitrous6" , 1);
			PlayerPrefs.SetInt("LevelNitrous7" , 1);
			PlayerPrefs.SetInt("LevelNitrous8" , 1);
			
			PlayerPrefs.SetInt("Nitrous1" , 500);
			PlayerPrefs.SetInt("Nitrous2" , 500);
			PlayerPrefs.SetInt("Nitrous3" , 500);
			PlayerPrefs.SetInt("Nitrous4" , 500);
			PlayerPrefs.SetInt("Nitrous5" , 500);
			PlayerPrefs.SetInt("Nitrous6" , 500);
			PlayerPrefs.SetInt("Nitrous7" , 500);
			PlayerPrefs.SetInt("Nitrous8" , 500);
			
			PlayerPrefs.SetInt("FireCost1" , 1000);
			PlayerPrefs.SetInt("FireCost2" , 1000);
			PlayerPrefs.SetInt("FireCost3" , 1000);
			PlayerPrefs.SetInt("FireCost4" , 1000);
			PlayerPrefs.SetInt("FireCost5" , 1000);
			PlayerPrefs.SetInt("FireCost6" , 1000);
			PlayerPrefs.SetInt("FireCost7" , 1000);
			PlayerPrefs.SetInt("FireCost8" , 1000);
			
			PlayerPrefs.SetInt("LevelFire1" , 1);
			PlayerPrefs.SetInt("LevelFire2" , 1);
			PlayerPrefs.SetInt("LevelFire3" , 1);
			PlayerPrefs.SetInt("LevelFire4" , 1);
			PlayerPrefs.SetInt("LevelFire5" , 1);
			PlayerPrefs.SetInt("LevelFire6" , 1);
			PlayerPrefs.SetInt("LevelFire7" , 1);
			PlayerPrefs.SetInt("LevelFire8" , 1);
			
			
			PlayerPrefs.SetInt("Fire1" , 2);
			PlayerPrefs.SetInt("Fire2" , 2);
			PlayerPrefs.SetInt("Fire3" , 2);
			PlayerPrefs.SetInt("Fire4" , 2);
			PlayerPrefs.SetInt("Fire5" , 2);
			PlayerPrefs.SetInt("Fire6" , 2);
			PlayerPrefs.SetInt("Fire7" , 2);
			PlayerPrefs.SetInt("Fire8" , 2);
			
			
			PlayerPrefs.SetInt("ArmourCost1" , 1000);
			PlayerPrefs.SetInt("ArmourCost2" , 1000);
			PlayerPrefs.SetInt("ArmourCost3" , 1000);
			PlayerPrefs.SetInt("ArmourCost4" , 1000);
			PlayerPrefs.SetInt("ArmourCost5" , 1000);
			PlayerPrefs.SetInt("ArmourCost6" , 1000);
			PlayerPrefs.SetInt("ArmourCost7" , 1000);
			PlayerPrefs.SetInt("ArmourCost8" , 1000);
			
			
			PlayerPrefs.SetInt("LevelArmour1" , 1);
			PlayerPrefs.SetInt("LevelArmour2" , 1);
			PlayerPrefs.SetInt("LevelArmour3" , 1);
			PlayerPrefs.SetInt("LevelArmour4" , 1);
			PlayerPrefs.SetInt("LevelArmour5" , 1);
			PlayerPrefs.SetInt("LevelArmour6" , 1);
			PlayerPrefs.SetInt("LevelArmour7" , 1);
			PlayerPrefs.SetInt("LevelArmour8" , 1);
			
			
			// Armour climbs 50, 60, 70, 80 over the first four slots and stays at 80 after that;
			// unlike the other stats, it is not copied onto the vehicles below.
			PlayerPrefs.SetInt("Armour1" , 50);
			PlayerPrefs.SetInt("Armour2" , 60);
			PlayerPrefs.SetInt("Armour3" , 70);
			PlayerPrefs.SetInt("Armour4" , 80);
			PlayerPrefs.SetInt("Armour5" , 80);
			PlayerPrefs.SetInt("Armour6" , 80);
			PlayerPrefs.SetInt("Armour7" , 80);
			PlayerPrefs.SetInt("Armour8" , 80);
			
			// Pushes the values just saved onto each vehicle so the first session already matches
			// the prefs; for example vehicals[2] gets maxDrive 65, nitrous 500 and handling 2.
			vehicals[0].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine1");
			vehicals[0].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous1");
			vehicals[0].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire1");
			
			
			vehicals[1].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine2");
			vehicals[1].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous2");
			vehicals[1].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire2");
			
			
			vehicals[2].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine3");
			vehicals[2].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous3");
			vehicals[2].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire3");
			
			
			vehicals[3].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine4");
			vehicals[3].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous4");
			vehicals[3].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire4");
			
			
			vehicals[4].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine5");
			vehicals[4].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous5");
			vehicals[4].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire5");
			
			
			vehicals[5].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine6");
			vehicals[5].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous6");
			vehicals[5].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire6");
			
			
			vehicals[6].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine7");
			vehicals[6].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous7");
			vehicals[6].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire7");
			
			
			vehicals[7].transform.GetComponent<VehicleParent>().maxDrive =PlayerPrefs.GetInt("Engine8");
			vehicals[7].transform.GetComponent<VehicleParent>().nitrous =PlayerPrefs.GetInt("Nitrous8");
			vehicals[7].transform.GetComponent<VehicleParent>().handling =PlayerPrefs.GetInt("Fire8");
			// Selects the first vehicle as the current one, shows it, and registers it as
			// ControlScript's first vehicle.
			PlayerPrefs.SetInt("Vehicle" , 0);
			vehicals[0].gameObject.SetActive(true);
			globalcontrol.GetComponent<ControlScript>().vehicles[0]= vehicals[0].gameObject;
			// Set last, so if any earlier step throws (for example if vehicals is too short), the
			// whole block runs again on the next Start.
			PlayerPrefs.SetInt("FirstTime", 1);
		}
	}

	void Update()
	{
		// GetKey stays true on every frame the key is held; on Android, the back button is
		// reported as Escape.
		if(Input.GetKey(KeyCode.Escape))
		{
			quit.gameObject.SetActive(true);
		}
		// Each touch is handled on its own; a touch whose ray hits no collider is ignored.
		for(int i = 0; i < Input.touchCount; i++)
		{
			touch = Input.GetTouch(i);   
			myRay = Camra.ScreenPointToRay(touch.position);
			// With no maximum distance given, this returns the nearest collider along the ray.
			if(Physics.Raycast(myRay, out hit)){
				// Touch down dims whichever button is under the finger to 30% alpha, as pressed
				// feedback.
				if(Input.GetTouch(i).phase  == TouchPhase.Began)
				{
					if(hit.collider.transform == main.GetChild(0))
					{
						main.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
					}
					
					if(hit.collider.transform == main.GetChild(1))
					{
						main.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
					}
					
					if(hit.collider.transform == main.GetChild(2))
					{
						main.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
					}
					
					if(hit.collider.transform == main.GetChild(3))
					{
						main.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
					}
					
					if(hit.collider.transform == quit.GetChild(0))
					{
						quit.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
					}
					
					if(hit.collider.transform == quit.GetChild(1))
					{
						quit.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
					}
				}

				// Moving a finger brings the button now under it back to full alpha.
				if(Input.GetTouch(i).phase  == TouchPhase.Moved)
				{
					if(hit.collider.transform == main.GetChild(0))
					{
						main.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					if(hit.collider.transform == main.GetChild(1))
					{
						main.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					if(hit.collider.transform == main.GetChild(2))
					{
						main.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					if(hit.collider.transform == main.GetChild(3))
					{
						main.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					if(hit.collider.transform == quit.GetChild(0))
					{
						quit.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					if(hit.collider.transform == quit.GetChild(1))
					{
						quit.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
				}

				// The action belongs to the button under the finger when it lifts, not the one
				// first pressed, and a cancelled touch also triggers it; the collider hit has its
				// colour reset first, whichever object it is.
				if(Input.GetTouch(i).phase  == TouchPhase.Ended ||Input.GetTouch(i).phase  == TouchPhase.Canceled )
				{
					(hit.collider.transform).gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					// Start shows the loading panel, requests an interstitial ad on Android, and
					// begins the coroutine that changes scene five seconds later.
					if(hit.collider.transform == main.GetChild(0))
					{
						loading.gameObject.SetActive(true);
						if(Application.platform == RuntimePlatform.Android)
						{
							AdmobAd.Instance().LoadInterstitialAd(false);
						}
						
						StartCoroutine("waitttt");
						
						main.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					if(hit.collider.transform == main.GetChild(1))
					{
						// Opens an external store page; the menu itself stays unchanged.
						Application.OpenURL("https://play.google.com/store/apps/developer?id=ValvoTix");
						main.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					// Quit confirmation closes the application.
					if(hit.collider.transform == quit.GetChild(0))
					{
						quit.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
						Application.Quit();
					}
					
					// Cancel just hides the quit panel again.
					if(hit.collider.transform == quit.GetChild(1))
					{
						quit.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
						quit.gameObject.SetActive(false);
					}
					
					// Mute has an effect only when currently unmuted: it saves 1, pauses and
					// silences audio, and hides its own button.
					if(hit.collider.transform == main.GetChild(2))
					{
						if(PlayerPrefs.GetInt("audio")==0)
						{
							PlayerPrefs.SetInt("audio" , 1);
							AudioListener.pause =true;
							AudioListener.volume = 0;
							main.GetChild(2).gameObject.SetActive(false);
						}
						main.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
					
					// Unmute has an effect only when muted: it saves 0, restores audio, and shows
					// the mute button again.
					if(hit.collider.transform == main.GetChild(3))
					{
						if(PlayerPrefs.GetInt("audio")==1)
						{			
							PlayerPrefs.SetInt("audio" , 0);
							AudioListener.pause =false;
							AudioListener.volume = 1;
							main.GetChild(2).gameObject.SetActive(true);
						}
						main.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
					}
				}
			}
		}
	}

	/// <summary>
	/// Hides the whole main menu one second after it is started.
	/// </summary>
	IEnumerator waitt()
	{
		yield return new WaitForSeconds (1);
		main.gameObject.SetActive(false);
		
		StopCoroutine("waitt_RE");
	}

	/// <summary>
	/// Loads the scene by name after five seconds, so that name must be present in the build
	/// settings.
	/// </summary>
	IEnumerator waitttt()
	{
		yield return new WaitForSeconds(5);
		Application.LoadLevel("VehicleSelection");
	}

	/// <summary>
	/// Reloads the scene that is currently open, after five seconds.
	/// </summary>
	IEnumerator waittt()
	{
		yield return new WaitForSeconds(5);
		Application.LoadLevel(Application.loadedLevel);
	}
}
