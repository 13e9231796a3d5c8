/*
 * Runs a car-selection and garage screen. Each frame it casts a ray from HudCamera through the
 * mouse position, and on a click it acts on the hit collider's object, tag or name: it shows a
 * car, tints its body or wheel material, buys the car, or buys engine, nitrous, "Fire" and armour
 * levels. selectedVehicle, from 0 to 7, is the shared index into List, carmaterial and the per-car
 * PlayerPrefs keys, whose number suffix is selectedVehicle + 1. Ownership, money, prices, levels
 * and chosen options all live in PlayerPrefs, and Update reads them every frame to refresh the
 * lock badge, earnings text, spec bars and upgrade labels. Pressing select on an owned car saves
 * the choices, hands the car object to the ControlScript on globalcontrol and loads
 * "LevelSelection" after two seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Sounds go through the legacy audio shortcut, so the same GameObject needs an AudioSource.
/// SpecsAnimationObject and the dialog objects need legacy Animation components, and the select
/// button needs a collider for the same reason.
/// </summary>
public class VehicleSelection : MonoBehaviour
{
    /// <summary>
    /// Object that carries the ControlScript whose vehicles array receives the chosen car object
    /// when select is pressed on an owned car.
    /// </summary>
    public Transform globalcontrol;
	/// <summary>
	/// Transform whose rotation is set to 0 degrees on a car click and turned to 180 degrees about
	/// Y by waitAndChange about two seconds later. It is paired with the "distanceFollow" value
	/// written beside it.
	/// </summary>
	public Transform followMe;
    /// <summary>
    /// Played by a successful upgrade purchase.
    /// </summary>
    public AudioClip upgrade;
    /// <summary>
    /// Played when an upgrade can't be bought because the car isn't owned, money is short or the
    /// level has reached 10.
    /// </summary>
    public AudioClip error;
	/// <summary>
	/// Button shown while the specs panel is open; clicking it plays the hide animation and swaps
	/// in showSpecs.
	/// </summary>
	public Transform hideSpecs;
	public Transform showSpecs;
	/// <summary>
	/// Needs clips named "carSpecsAnimation" and "carSpecsAnimation 1", which the hideSpecs and
	/// showSpecs clicks play by name.
	/// </summary>
	public Transform SpecsAnimationObject;
	/// <summary>
	/// Needs at least four children, read by index 0 to 3. Their X scale is the bar length, reset
	/// to 0.1 and then grown in Update toward a per-car target.
	/// </summary>
	public Transform SpecsBars;
    /// <summary>
    /// Wheel material: disk clicks write its "_ReflectColor", the last disk option writes its main
    /// color, and the select button reads its "_Color" back into an index.
    /// </summary>
    public Material wheelmaterial;
    /// <summary>
    /// Indexed by selectedVehicle, so it needs one material per car; color clicks write "_Color"
    /// and select reads it back.
    /// </summary>
    public Material[] carmaterial;
    /// <summary>
    /// Preview objects matched to the current car by name: after a car click only those whose name
    /// equals List[selectedVehicle].name are left active.
    /// </summary>
    public Transform[] dumycars;
    //Car Color Texture Selections
    public Transform _FooterDetail;
    /// <summary>
    /// One child per car, in List order: the current car's child is drawn at half alpha and the
    /// rest opaque.
    /// </summary>
    public Transform _CarFooterDetail;
    /// <summary>
    /// Children 0 to 5 are compared by object with the clicked collider to pick wheel options 0 to
    /// 5.
    /// </summary>
    public Transform _CarDisksFooterDetail;
    /// <summary>
    /// Children 0 to 5 pick body colors red, grey, blue, green, yellow and black, saved as indices
    /// 0 to 5.
    /// </summary>
    public Transform _CarColorsFooterDetail;
    /// <summary>
    /// Child 0 and child 5 only set selectedNeon. Children 1 to 4 also run the upgrade purchases.
    /// </summary>
    public Transform _CarNeonsFooterDetail;
    public Transform NeonUnderCars;
    //Code Variables
    public Transform wheel_Color_To_Be_Changed;
    /// <summary>
    /// Its two children swap visibility on each click, with s_T_cBool holding which one is showing.
    /// </summary>
    public Transform switchtocapture;
    /// <summary>
    /// True while the "nextCars" parent shows its children 0 to 3; each nextCars click flips it and
    /// swaps to children 4 to 7.
    /// </summary>
    bool myCarChange = true;
    /// <summary>
    /// True while child 0 of switchtocapture is the visible one.
    /// </summary>
    bool s_T_cBool = true;
	/// <summary>
	/// Unlock badge. It is hidden in Start and shown by showUnlockme only when the current car is
	/// unowned and TotalEarning covers its price.
	/// </summary>
	public GameObject unlockmee;
	/// <summary>
	/// Shown before each scene change, which comes two seconds later.
	/// </summary>
	public GameObject loading;
    /// <summary>
    /// Clip played by the "capture" button on every platform, even where no screenshot is taken.
    /// </summary>
    public AudioClip adio;
    public AudioClip selectbuttonaudio;
    public AudioClip audiounlockbuttonyes;
    /// <summary>
    /// Used for both raycasts in Update; the clickable objects must be hit by rays from this
    /// camera.
    /// </summary>
    public Camera HudCamera;

    //Dialogs
    public GameObject leftButton;
    public GameObject rightButton;
    public GameObject backButton;
    public GameObject selectButton;
    public GameObject totalEarningTxt;
    /// <summary>
    /// Lock overlay that setLocks turns on for an unowned current car; its first child holds a
    /// TextMesh with the price label.
    /// </summary>
    public GameObject lockedImage;
    /// <summary>
    /// Shown by showDialogs when the car is locked but can't be bought now; its button in
    /// cashDialogButton closes it.
    /// </summary>
    public GameObject cashDialog;
    public GameObject cashDialogButton;
    /// <summary>
    /// Confirmation dialog; its yes button runs unlockFunction and its no button only closes it.
    /// </summary>
    public GameObject unlockDialog;
    public GameObject unlockDialogYesButton;
    public GameObject unlockDialogNoButton;
    /// <summary>
    /// Recomputed by setLocks every frame from the current car's "VehicleN" key, so any value
    /// written elsewhere lasts only until the next Update.
    /// </summary>
    bool isLocked;
	//Vehicles & Statistics
	 public GameObject[] List; //List Of Vehicles
	 /// <summary>
	 /// Current car index, 0 to 7. It picks the PlayerPrefs suffix, the material, the footer child
	 /// and the object to activate.
	 /// </summary>
	 public int selectedVehicle;
     /// <summary>
     /// Last wheel option, 0 to 5, saved to "selectedDisk" on every ShowDisk click.
     /// </summary>
     public int selectedDisk;
     public int selectedColor;
     public int selectedNeon;
     /// <summary>
     /// Counts waitAndChange calls since the last car click; it is reset to 0 by each car click and
     /// by waitAndChange itself after its third call.
     /// </summary>
     public int count = 0;
     /// <summary>
     /// The main-handler raycast uses hit and myRay, and the dialog-button raycast uses hit2 and
     /// myRay2. Both cast the same ray in the same frame.
     /// </summary>
     RaycastHit hit;
     Ray myRay;
     RaycastHit hit2;
     Ray myRay2;

     /// <summary>
     /// Price of car index 1; Vehicle3Price to Vehicle8Price follow for indices 2 to 7. Each is
     /// compared with and taken from "TotalEarning" by showUnlockme, showDialogs and
     /// unlockFunction.
     /// </summary>
     public int Vehicle2Price = 7500;
     public int Vehicle3Price = 10000;
     public int Vehicle4Price = 12500;
     public int Vehicle5Price = 15000;
     public int Vehicle6Price = 20000;
     public int Vehicle7Price = 25000;
     public int Vehicle8Price = 30000;

	/// <summary>
	/// Four TextMesh labels for the engine, nitrous, "Fire" and armour costs, in that order. An
	/// entry reads "Max" once its level reaches 10.
	/// </summary>
	public Transform[] price;
	/// <summary>
	/// Four TextMesh labels for the engine, nitrous, "Fire" and armour levels, in the same order as
	/// price.
	/// </summary>
	public Transform[] level;
	// Use this for initialization
	void Start ()
    {
        // Resets the "check" gate to 0 so clicks reach buttonFunctions and buttonFunctionsDown
        // from the first frame.
        PlayerPrefs.SetInt("check", 0);
        unlockmee.SetActive(false);
        isLocked = false;
        // Update rewrites this text every frame in the "$ N" form, so this form shows only until
        // the first frame.
        totalEarningTxt.transform.GetComponent<TextMesh>().text = "   " + PlayerPrefs.GetInt("TotalEarning") + "";
        //Set Car Footer Color To Default And Appropriate Car Color
        _CarFooterDetail.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
        // Car index 0 is marked owned on every Start, so setLocks doesn't lock it and the upgrade
        // buttons work for it.
        PlayerPrefs.SetInt("Vehicle1", 1);
		// Every bar starts at an X scale of 0.1, from which Update grows it toward the current
		// car's targets.
		for (int i = 0; i < SpecsBars.childCount; i++) {
			SpecsBars.GetChild(i).localScale = new Vector3(0.1f,1,1);
		}
    }

	/// <summary>
	/// Runs by InvokeRepeating from a car click, first after 0.3 s and then every second. On the
	/// third call, about 2.3 s after the click, count goes above 2 and the follow view turns to 180
	/// degrees with distance 7. CancelInvoke with no argument stops every pending Invoke on this
	/// component, this one included.
	/// </summary>
	void waitAndChange(){
		count ++;
		if(count >2){
			followMe.rotation = Quaternion.Euler(0,180,0);
			PlayerPrefs.SetFloat("distanceFollow",7);
			count = 0;
			CancelInvoke();
		}
	}
	// Update is called once per frame
	void Update ()
    {
		// GetKey is true on every frame the key is held, and each such frame shows the loading
		// object and starts the two-second load of "Main".
		if (Input.GetKey (KeyCode.Escape))
        {
			loading.gameObject.SetActive(true);
			StartCoroutine("laodlevel1");
		}


        // The main handlers run only while "check" is 0. Start and the three dialog buttons in
        // hit2Functions set it back to 0.
        if (PlayerPrefs.GetInt("check") == 0)
        {
            myRay = HudCamera.ScreenPointToRay(Input.mousePosition);
            // The raycast runs first and fills hit. The mouse-down test makes a single press act
            // on one frame only.
            if (Physics.Raycast(myRay, out hit) && Input.GetMouseButtonDown(0))
            {
                // buttonFunctions handles selection, tints, upgrades and panels, and
                // buttonFunctionsDown then handles the select button. Both get the same hit.
                buttonFunctions(hit);
                buttonFunctionsDown(hit);
            }
        }
        // This second ray is cast whatever "check" holds, so the dialog buttons answer even while
        // the main handlers are gated off.
        myRay2 = HudCamera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(myRay2, out hit2) && Input.GetMouseButtonDown(0))
        {
            hit2Functions(hit2);
        }
        setLeftRightButtons(selectedVehicle, 0, List.Length - 1);
        // setLocks runs after the click handlers, so the isLocked read by buttonFunctionsDown on a
        // click is the value set at the end of the previous frame.
        setLocks();
        // Refreshes the earnings every frame, so deductions from purchases show on the next frame.
        totalEarningTxt.transform.GetComponent<TextMesh>().text = "$ " + PlayerPrefs.GetInt("TotalEarning") + "";
        // Each car branch grows the four bars toward its own targets and copies the car's cost and
        // level keys into the labels. For index 0 the targets are 0.4, 0.5, 0.3 and 0.5, with key
        // suffix 1.
        if (selectedVehicle == 0)
        {
			// A bar grows by 0.1 × deltaTime × 5, which is 0.5 scale per second, while its X scale
			// is at or below the target. From 0.1 to 0.4 takes about 0.6 s. Since the test comes
			// before the step, it can pass the target by one frame's step: at 60 fps that is about
			// 0.0083.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 0.4)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 0.5)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 0.3)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 0.5)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			// Keys that don't exist yet read as 0 through PlayerPrefs.GetInt, so a fresh install
			// shows costs and levels of 0.
			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost1").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost1").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost1").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost1").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine1").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous1").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire1").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour1").ToString();
			// Level 10 is the cap that the purchase code also checks, and at that level the cost
			// label is replaced by "Max".
			if (PlayerPrefs.GetInt ("LevelEngine1") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous1") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire1") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour1") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}
        }
        else if (selectedVehicle == 1)
        {
			// Car index 1 uses key suffix 2, with bar targets 0.5, 0.4, 0.6 and 0.3.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 0.5)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 0.4)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 0.6)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 0.3)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			// Same label refresh as index 0, reading the suffix-2 keys.
			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost2").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost2").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost2").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost2").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine2").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous2").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire2").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour2").ToString();
			if (PlayerPrefs.GetInt ("LevelEngine2") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous2") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire2") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour2") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}
        }
        else if (selectedVehicle == 2)
        {
			// Car index 2 uses key suffix 3, with bar targets 0.6, 0.8, 0.9 and 1.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 0.6)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 0.8)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 0.9)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 1)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost3").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost3").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost3").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost3").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine3").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous3").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire3").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour3").ToString();
			if (PlayerPrefs.GetInt ("LevelEngine3") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous3") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire3") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour3") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}
        }
        else if (selectedVehicle == 3)
        {
			// Car index 3 uses key suffix 4, with bar targets 0.8, 1, 0.6 and 1.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 0.8)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 1)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 0.6)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 1)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost4").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost4").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost4").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost4").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine4").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous4").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire4").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour4").ToString();
			if (PlayerPrefs.GetInt ("LevelEngine4") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous4") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire4") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour4") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}
        }
        else if (selectedVehicle == 4)
        {
			// Car index 4 uses key suffix 5, with targets above 1 for bars 1 to 3: 1, 1.2, 1.3 and
			// 1.1.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 1)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 1.2)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 1.3)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 1.1)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost5").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost5").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost5").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost5").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine5").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous5").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire5").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour5").ToString();
			if (PlayerPrefs.GetInt ("LevelEngine5") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous5") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire5") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour5") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}

        }
        else if (selectedVehicle == 5)
        {
			// Car index 5 uses key suffix 6, with bar targets 1, 1.1, 1.3 and 1.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 1)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 1.1)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 1.3)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 1)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost6").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost6").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost6").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost6").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine6").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous6").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire6").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour6").ToString();
			if (PlayerPrefs.GetInt ("LevelEngine6") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous6") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire6") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour6") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}
        }
        else if (selectedVehicle == 6)
        {
			// Car index 6 uses key suffix 7, with bar targets 1.2, 1.3, 1.4 and 1.1.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 1.2)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 1.3)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 1.4)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 1.1)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost7").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost7").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost7").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost7").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine7").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous7").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire7").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour7").ToString();
			if (PlayerPrefs.GetInt ("LevelEngine7") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous7") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire7") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour7") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}

        }
        else if (selectedVehicle == 7)
        {
			// Car index 7 uses key suffix 8, with bar targets 1.2, 1, 1.1 and 1.4. A
			// selectedVehicle outside 0 to 7 matches no branch, and the bars and labels stay as
			// they were.
			if(SpecsBars.GetChild (0).transform.localScale.x <= 1.2)
				SpecsBars.GetChild (0).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (1).transform.localScale.x <= 1)
				SpecsBars.GetChild (1).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (2).transform.localScale.x <= 1.1)
				SpecsBars.GetChild (2).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;
			if(SpecsBars.GetChild (3).transform.localScale.x <= 1.4)
				SpecsBars.GetChild (3).localScale += new Vector3 (0.1f,0,0) * Time.deltaTime * 5;

			price[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("EngineCost8").ToString();
			price[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NitrousCost8").ToString();
			price[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FireCost8").ToString();
			price[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ArmourCost8").ToString();
			level[0].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelEngine8").ToString();
			level[1].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelNitrous8").ToString();
			level[2].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelFire8").ToString();
			level[3].GetComponent<TextMesh>().text = PlayerPrefs.GetInt("LevelArmour8").ToString();
			if (PlayerPrefs.GetInt ("LevelEngine8") == 10) {
				price [0].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelNitrous8") == 10) {
				price [1].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelFire8") == 10) {
				price [2].GetComponent<TextMesh> ().text = "Max";
			}
			if (PlayerPrefs.GetInt ("LevelArmour8") == 10) {
				price [3].GetComponent<TextMesh> ().text = "Max";
			}

        }
    }
    /// <summary>
    /// Handles the select button. A locked car opens a dialog, and an owned car saves its look,
    /// activates it, registers it with ControlScript and loads the next scene.
    /// </summary>
    void buttonFunctionsDown(RaycastHit mhit)
    {

        // Compared by object, not by name, so only the assigned selectButton counts.
        if (mhit.collider.gameObject == selectButton.gameObject)
        {
            if (isLocked == true)
            {
                // showDialogs picks between the unlock dialog and the cash dialog from money and
                // ownership.
                showDialogs();
            }
            else
            {
                
                // With the collider off, later rays pass through the button during the two-second
                // wait, so the save and scene load run once per press.
                selectButton.collider.enabled = false;
                

                loading.SetActive(true);
                // The car index is saved as "Vehicle", a different key from the "VehicleN"
                // ownership flags.
                PlayerPrefs.SetInt("Vehicle", selectedVehicle);
                // Turns the body color back into an index: red 0, grey 1, blue 2, green 3, yellow
                // 4. Black or any other color writes nothing, so "selectedColor" keeps the value
                // last saved, for example by a color click or by showUnlockme.
                Color col = carmaterial[selectedVehicle].GetColor("_Color");
                if (col == Color.red)
                {
                    PlayerPrefs.SetInt("selectedColor", 0);
                }
                else if (col == Color.grey)
                {
                    PlayerPrefs.SetInt("selectedColor", 1);
                }
                else if (col == Color.blue)
                {
                    PlayerPrefs.SetInt("selectedColor", 2);
                }
                else if (col == Color.green)
                {
                    PlayerPrefs.SetInt("selectedColor", 3);
                }
                else if (col == Color.yellow)
                {
                    PlayerPrefs.SetInt("selectedColor", 4);
                }

                // Reads the wheel material's main "_Color" and maps it with the same red to yellow
                // table into "selectedDisk". When nothing matches, the key keeps the value last
                // saved.
                Color32 _col = (Color32)wheelmaterial.GetColor("_Color");
                if (_col == Color.red)
                {
                    PlayerPrefs.SetInt("selectedDisk", 0);
                }
                else if (_col == Color.grey)
                {
                    PlayerPrefs.SetInt("selectedDisk", 1);
                }
                else if (_col == Color.blue)
                {
                    PlayerPrefs.SetInt("selectedDisk", 2);
                }
                else if (_col == Color.green)
                {
                    PlayerPrefs.SetInt("selectedDisk", 3);
                }
                else if (_col == Color.yellow)
                {
                    PlayerPrefs.SetInt("selectedDisk", 4);
                }
                // The chosen car object is turned on and stored at the same index in
                // ControlScript.vehicles before the scene changes.
                List[selectedVehicle].SetActive(true);
                globalcontrol.GetComponent<ControlScript>().vehicles[selectedVehicle] = List[selectedVehicle];
                StartCoroutine("pause123");
            }

        }
    }
    /// <summary>
    /// Main click handler. Each block tests its own collider object, tag or name, so one click can
    /// run more than one block when a collider fits several tests.
    /// </summary>
    void buttonFunctions(RaycastHit mhit)
    {
        // Toggle: each click swaps which of the two children is visible.
        if (mhit.collider.gameObject == switchtocapture.gameObject)
        {
            if (s_T_cBool)
            {
                switchtocapture.GetChild(0).gameObject.SetActive(false);
                switchtocapture.GetChild(1).gameObject.SetActive(true);
                s_T_cBool = false;
            }
            else
            {
                switchtocapture.GetChild(0).gameObject.SetActive(true);
                switchtocapture.GetChild(1).gameObject.SetActive(false);
                s_T_cBool = true;
            }
        }
        //Set Current Car Footer Detail Up On Clicking Car Footer
        if (mhit.collider.tag == "ClickCar")
        {
            // All tab backgrounds go to alpha 0 with their markers hidden, then the clicked tab is
            // raised. Exactly one tab is highlighted after any tab click.
            for (int i = 0; i < _FooterDetail.childCount; i++)
            {
                _FooterDetail.GetChild(i).GetChild(0).gameObject.SetActive(false);
                _FooterDetail.GetChild(i).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
            }
            _FooterDetail.GetChild(0).GetChild(0).gameObject.SetActive(true);
            _FooterDetail.GetChild(0).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        }
        if (mhit.collider.tag == "ClickDisk")
        {
            for (int i = 0; i < _FooterDetail.childCount; i++)
            {
                _FooterDetail.GetChild(i).GetChild(0).gameObject.SetActive(false);
                _FooterDetail.GetChild(i).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
            }
            _FooterDetail.GetChild(1).GetChild(0).gameObject.SetActive(true);
            _FooterDetail.GetChild(1).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        }
        if (mhit.collider.tag == "ClickColor")
        {
            for (int i = 0; i < _FooterDetail.childCount; i++)
            {
                _FooterDetail.GetChild(i).GetChild(0).gameObject.SetActive(false);
                _FooterDetail.GetChild(i).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
            }
            _FooterDetail.GetChild(2).GetChild(0).gameObject.SetActive(true);
            _FooterDetail.GetChild(2).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        }
        if (mhit.collider.tag == "ClickNeon")
        {
            for (int i = 0; i < _FooterDetail.childCount; i++)
            {
                _FooterDetail.GetChild(i).GetChild(0).gameObject.SetActive(false);
                _FooterDetail.GetChild(i).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
            }
            _FooterDetail.GetChild(3).GetChild(0).gameObject.SetActive(true);
            _FooterDetail.GetChild(3).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        }

        //Do Functions Of Car ShowCase
        if (mhit.collider.tag == "ShowCar")
        {
            // The name SelectCarN maps to index N − 1. Each branch first stops any pending
            // waitAndChange and zeroes count, so the 2.3-second turn timer restarts from this
            // click.
            if (mhit.collider.name == "SelectCar1")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				// Sets the wide view distance of 22.3 for the first seconds after a click;
				// waitAndChange later sets it to 7.
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 0;
            }
            else if (mhit.collider.name == "SelectCar2")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 1;
            }
            else if (mhit.collider.name == "SelectCar3")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 2;
            }
            else if (mhit.collider.name == "SelectCar4")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 3;
            }
            else if (mhit.collider.name == "SelectCar5")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 4;
            }
            else if (mhit.collider.name == "SelectCar6")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 5;
            }
            else if (mhit.collider.name == "SelectCar7")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 6;
            }
            else if (mhit.collider.name == "SelectCar8")
            {
				CancelInvoke();
				count = 0;
				followMe.rotation = Quaternion.Euler(0,0,0);
				PlayerPrefs.SetFloat("distanceFollow",22.3f);
				InvokeRepeating("waitAndChange",0.3f,1);

                selectedVehicle = 7;
            }
				// Bars restart at 0.1 so Update animates them toward the new car's targets.
				for (int i = 0; i < SpecsBars.childCount; i++) {
					SpecsBars.GetChild(i).localScale = new Vector3(0.1f,1,1);
				}
            //Change Footer Car Detail
            for (int i = 0; i < _CarFooterDetail.childCount; i++)
            {
                _CarFooterDetail.GetChild(i).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            }
            // The current car's footer child is drawn at half alpha and every other child opaque.
            // The footer needs a child for each index up to 7.
            _CarFooterDetail.GetChild(selectedVehicle).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);

            // Every preview is hidden first, and after the car objects are switched only the
            // preview whose name equals the chosen car's name is turned back on.
            for (int i = 0; i < dumycars.Length; i++)
            {
                dumycars[i].gameObject.SetActive(false);
            }
            // setGameObjectActive also clears its first eight entries before turning on the chosen
            // one.
            setAllGameObjectFalse(List);
            setGameObjectActive(List, selectedVehicle);
            // Refreshes the unlock badge and the select-button alpha for the new car.
            showUnlockme();
            for (int i = 0; i < dumycars.Length; i++)
            {
                if (dumycars[i].name == List[selectedVehicle].name)
                {
                    dumycars[i].gameObject.SetActive(true);
                }
            }
        }
        //Move Car Arrow Changement
        if (mhit.collider.name == "nextCars")
        {
            
            if (myCarChange == true)
            {
                myCarChange = false;
                //change next car button
                mhit.collider.transform.parent.GetChild(0).gameObject.SetActive(false);
                mhit.collider.transform.parent.GetChild(1).gameObject.SetActive(false);
                mhit.collider.transform.parent.GetChild(2).gameObject.SetActive(false);
                mhit.collider.transform.parent.GetChild(3).gameObject.SetActive(false);

                //Set Selectable Truck According to BUttons
                mhit.collider.transform.parent.GetChild(4).gameObject.SetActive(true);
                mhit.collider.transform.parent.GetChild(5).gameObject.SetActive(true);
                mhit.collider.transform.parent.GetChild(6).gameObject.SetActive(true);
                mhit.collider.transform.parent.GetChild(7).gameObject.SetActive(true);

                // At 0 degrees the arrow matches children 4 to 7 being shown; the else branch sets
                // 180 for children 0 to 3.
                mhit.collider.transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                myCarChange = true;
                //change next car button
                mhit.collider.transform.parent.GetChild(0).gameObject.SetActive(true);
                mhit.collider.transform.parent.GetChild(1).gameObject.SetActive(true);
                mhit.collider.transform.parent.GetChild(2).gameObject.SetActive(true);
                mhit.collider.transform.parent.GetChild(3).gameObject.SetActive(true);

                //Set Selectable Truck According to BUttons
                mhit.collider.transform.parent.GetChild(4).gameObject.SetActive(false);
                mhit.collider.transform.parent.GetChild(5).gameObject.SetActive(false);
                mhit.collider.transform.parent.GetChild(6).gameObject.SetActive(false);
                mhit.collider.transform.parent.GetChild(7).gameObject.SetActive(false);

                mhit.collider.transform.eulerAngles = new Vector3(0, 0, 180);
            }
        }
        //Car Detail Disk On Select
        if (mhit.collider.tag == "ShowDisk")
        {
            // Disk children 0 to 4 tint "_ReflectColor" red, gray, blue, green and yellow. Child 5
            // instead sets the main color to white with a Color32 alpha of 1 out of 255.
            if (mhit.collider.gameObject == _CarDisksFooterDetail.GetChild(0).gameObject)
            {
                wheelmaterial.SetColor("_ReflectColor", Color.red);
                selectedDisk = 0;
            }
            else if (mhit.collider.gameObject == _CarDisksFooterDetail.GetChild(1).gameObject)
            {
                wheelmaterial.SetColor("_ReflectColor", Color.gray);
                selectedDisk = 1;
            }
            else if (mhit.collider.gameObject == _CarDisksFooterDetail.GetChild(2).gameObject)
            {
                wheelmaterial.SetColor("_ReflectColor", Color.blue);
                selectedDisk = 2;
            }
            else if (mhit.collider.gameObject == _CarDisksFooterDetail.GetChild(3).gameObject)
            {
                wheelmaterial.SetColor("_ReflectColor", Color.green);
                selectedDisk = 3;
            }
            else if (mhit.collider.gameObject == _CarDisksFooterDetail.GetChild(4).gameObject)
            {
                wheelmaterial.SetColor("_ReflectColor", Color.yellow);
                selectedDisk = 4;
            }
            else if (mhit.collider.gameObject == _CarDisksFooterDetail.GetChild(5).gameObject)
            {
                wheelmaterial.color = new Color32(255, 255, 255, 1);
                selectedDisk = 5;
            }
            //Set PlayerPrefs
            PlayerPrefs.SetInt("selectedDisk", selectedDisk);
        }
        //Car Detail Color On Select
        if (mhit.collider.tag == "ShowColor")
        {
            // Writes the tint into the current car's own material, so each car keeps its last body
            // color.
            if (mhit.collider.gameObject == _CarColorsFooterDetail.GetChild(0).gameObject)
            {
                carmaterial[selectedVehicle].SetColor("_Color", Color.red);
                selectedColor = 0;
            }
            else if (mhit.collider.gameObject == _CarColorsFooterDetail.GetChild(1).gameObject)
            {
                carmaterial[selectedVehicle].SetColor("_Color", Color.grey);
                selectedColor = 1;
            }
            else if (mhit.collider.gameObject == _CarColorsFooterDetail.GetChild(2).gameObject)
            {
                carmaterial[selectedVehicle].SetColor("_Color", Color.blue);
                selectedColor = 2;
            }
            else if (mhit.collider.gameObject == _CarColorsFooterDetail.GetChild(3).gameObject)
            {
                carmaterial[selectedVehicle].SetColor("_Color", Color.green);
                selectedColor = 3;
            }
            else if (mhit.collider.gameObject == _CarColorsFooterDetail.GetChild(4).gameObject)
            {
                carmaterial[selectedVehicle].SetColor("_Color", Color.yellow);
                selectedColor = 4;
            }
            else if (mhit.collider.gameObject == _CarColorsFooterDetail.GetChild(5).gameObject)
            {
                carmaterial[selectedVehicle].SetColor("_Color", Color.black);
                selectedColor = 5;
            }
            //Set PlayerPrefs
            PlayerPrefs.SetInt("selectedColor", selectedColor);
        }
        //Car Detail Neons On Select
        if (mhit.collider.tag == "ShowNeon")
        {
            if (mhit.collider.gameObject == _CarNeonsFooterDetail.GetChild(0).gameObject)
            {
                // Child 0 has no purchase attached and only records index 0.
                selectedNeon = 0;
            }
            else if (mhit.collider.gameObject == _CarNeonsFooterDetail.GetChild(1).gameObject)
            {
				// Neon footer children 1 to 4 act as upgrade buttons: 1 engine, 2 nitrous, 3 the
				// "Fire" keys that feed handling, 4 armour. Keys take selectedVehicle + 1 as
				// suffix, so index 0 reads "EngineCost1", "LevelEngine1" and so on. If the car is
				// not owned, only the error clip plays, and selectedNeon is still set below.
				if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 0){
					// A purchase needs TotalEarning at least the current cost and a level under
					// 10. For example, with TotalEarning 5000, EngineCost1 2000 and LevelEngine1
					// 3, a click leaves 3000, a cost of 3000, level 4 and Engine1 raised by 3.
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost1") && PlayerPrefs.GetInt("LevelEngine1") < 10) {
						// The earnings are charged with the old cost before the cost is raised by
						// 1000; swapping these steps would charge the new price.
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost1"));
						PlayerPrefs.SetInt ("EngineCost1", PlayerPrefs.GetInt ("EngineCost1") + 1000);
						PlayerPrefs.SetInt ("LevelEngine1", PlayerPrefs.GetInt ("LevelEngine1")+1);
						PlayerPrefs.SetInt ("Engine1", PlayerPrefs.GetInt ("Engine1")+3);
						// The car object's maxDrive takes the stored running total, so repeated
						// buys keep adding 3 to it.
						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine1");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 1){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost2") && PlayerPrefs.GetInt("LevelEngine2") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost2"));
						PlayerPrefs.SetInt ("EngineCost2", PlayerPrefs.GetInt ("EngineCost2") + 1000);
						PlayerPrefs.SetInt ("LevelEngine2", PlayerPrefs.GetInt ("LevelEngine2")+1);
						PlayerPrefs.SetInt ("Engine2", PlayerPrefs.GetInt ("Engine2")+3);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine2");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 2){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost3") && PlayerPrefs.GetInt("LevelEngine3") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost3"));
						PlayerPrefs.SetInt ("EngineCost3", PlayerPrefs.GetInt ("EngineCost3") + 1000);
						PlayerPrefs.SetInt ("LevelEngine3", PlayerPrefs.GetInt ("LevelEngine3")+1);
						PlayerPrefs.SetInt ("Engine3", PlayerPrefs.GetInt ("Engine3")+3);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine3");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 3){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost4") && PlayerPrefs.GetInt("LevelEngine4") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost4"));
						PlayerPrefs.SetInt ("EngineCost4", PlayerPrefs.GetInt ("EngineCost4") + 1000);
						PlayerPrefs.SetInt ("LevelEngine4", PlayerPrefs.GetInt ("LevelEngine4")+1);
						PlayerPrefs.SetInt ("Engine4", PlayerPrefs.GetInt ("Engine4")+3);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine4");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 4){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost5") && PlayerPrefs.GetInt("LevelEngine5") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost5"));
						PlayerPrefs.SetInt ("EngineCost5", PlayerPrefs.GetInt ("EngineCost5") + 1000);
						PlayerPrefs.SetInt ("LevelEngine5", PlayerPrefs.GetInt ("LevelEngine5")+1);
						PlayerPrefs.SetInt ("Engine5", PlayerPrefs.GetInt ("Engine5")+3);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine5");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 5){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost6") && PlayerPrefs.GetInt("LevelEngine6") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost6"));
						PlayerPrefs.SetInt ("EngineCost6", PlayerPrefs.GetInt ("EngineCost6") + 1000);
						PlayerPrefs.SetInt ("LevelEngine6", PlayerPrefs.GetInt ("LevelEngine6")+1);
						PlayerPrefs.SetInt ("Engine6", PlayerPrefs.GetInt ("Engine6")+3);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine6");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 6){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost7") && PlayerPrefs.GetInt("LevelEngine7") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost7"));
						PlayerPrefs.SetInt ("EngineCost7", PlayerPrefs.GetInt ("EngineCost7") + 1000);
						PlayerPrefs.SetInt ("LevelEngine7", PlayerPrefs.GetInt ("LevelEngine7")+1);
						PlayerPrefs.SetInt ("Engine7", PlayerPrefs.GetInt ("Engine7")+3);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine7");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 7){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("EngineCost8") && PlayerPrefs.GetInt("LevelEngine8") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("EngineCost8"));
						PlayerPrefs.SetInt ("EngineCost8", PlayerPrefs.GetInt ("EngineCost8") + 1000);
						PlayerPrefs.SetInt ("LevelEngine8", PlayerPrefs.GetInt ("LevelEngine8")+1);
						PlayerPrefs.SetInt ("Engine8", PlayerPrefs.GetInt ("Engine8")+3);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().maxDrive = PlayerPrefs.GetInt("Engine8");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else{
					// Reached when the current car's "VehicleN" key isn't 1, so an unowned car
					// can't be upgraded.
					audio.PlayOneShot(error);
				}
                // Set even when the purchase failed, and saved to "selectedNeon" at the end of the
                // block.
                selectedNeon = 1;
            }
            else if (mhit.collider.gameObject == _CarNeonsFooterDetail.GetChild(2).gameObject)
            {
				if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 0){
					// Nitrous costs the same as engine and is capped at 10 the same way. Each buy
					// adds 100 to "NitrousN" and copies that total into the car's nitrous field.
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost1") && PlayerPrefs.GetInt("LevelNitrous1") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost1"));
						PlayerPrefs.SetInt ("NitrousCost1", PlayerPrefs.GetInt ("NitrousCost1") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous1", PlayerPrefs.GetInt ("LevelNitrous1")+1);
						PlayerPrefs.SetInt ("Nitrous1", PlayerPrefs.GetInt ("Nitrous1")+100);
						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous1");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 1){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost2") && PlayerPrefs.GetInt("LevelNitrous2") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost2"));
						PlayerPrefs.SetInt ("NitrousCost2", PlayerPrefs.GetInt ("NitrousCost2") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous2", PlayerPrefs.GetInt ("LevelNitrous2")+1);
						PlayerPrefs.SetInt ("Nitrous2", PlayerPrefs.GetInt ("Nitrous2")+100);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous2");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 2){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost3") && PlayerPrefs.GetInt("LevelNitrous3") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost3"));
						PlayerPrefs.SetInt ("NitrousCost3", PlayerPrefs.GetInt ("NitrousCost3") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous3", PlayerPrefs.GetInt ("LevelNitrous3")+1);
						PlayerPrefs.SetInt ("Nitrous3", PlayerPrefs.GetInt ("Nitrous3")+100);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous3");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 3){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost4") && PlayerPrefs.GetInt("LevelNitrous4") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost4"));
						PlayerPrefs.SetInt ("NitrousCost4", PlayerPrefs.GetInt ("NitrousCost4") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous4", PlayerPrefs.GetInt ("LevelNitrous4")+1);
						PlayerPrefs.SetInt ("Nitrous4", PlayerPrefs.GetInt ("Nitrous4")+100);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous4");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 4){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost5") && PlayerPrefs.GetInt("LevelNitrous5") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost5"));
						PlayerPrefs.SetInt ("NitrousCost5", PlayerPrefs.GetInt ("NitrousCost5") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous5", PlayerPrefs.GetInt ("LevelNitrous5")+1);
						PlayerPrefs.SetInt ("Nitrous5", PlayerPrefs.GetInt ("Nitrous5")+100);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous5");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 5){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost6") && PlayerPrefs.GetInt("LevelNitrous6") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost6"));
						PlayerPrefs.SetInt ("NitrousCost6", PlayerPrefs.GetInt ("NitrousCost6") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous6", PlayerPrefs.GetInt ("LevelNitrous6")+1);
						PlayerPrefs.SetInt ("Nitrous6", PlayerPrefs.GetInt ("Nitrous6")+100);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous6");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 6){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost7") && PlayerPrefs.GetInt("LevelNitrous7") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost7"));
						PlayerPrefs.SetInt ("NitrousCost7", PlayerPrefs.GetInt ("NitrousCost7") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous7", PlayerPrefs.GetInt ("LevelNitrous7")+1);
						PlayerPrefs.SetInt ("Nitrous7", PlayerPrefs.GetInt ("Nitrous7")+100);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous7");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 7){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("NitrousCost8") && PlayerPrefs.GetInt("LevelNitrous8") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("NitrousCost8"));
						PlayerPrefs.SetInt ("NitrousCost8", PlayerPrefs.GetInt ("NitrousCost8") + 1000);
						PlayerPrefs.SetInt ("LevelNitrous8", PlayerPrefs.GetInt ("LevelNitrous8")+1);
						PlayerPrefs.SetInt ("Nitrous8", PlayerPrefs.GetInt ("Nitrous8")+100);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().nitrous = PlayerPrefs.GetInt("Nitrous8");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else{
					// The car isn't owned, so nothing is charged and only the error clip plays.
					audio.PlayOneShot(error);
				}
                selectedNeon = 2;
            }
            else if (mhit.collider.gameObject == _CarNeonsFooterDetail.GetChild(3).gameObject)
            {
				if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 0){
					// The "Fire" purchase adds 1 to "FireN" per level and writes that total into
					// the car's handling field. Ten levels give a handling of 10 above whatever
					// the key held before.
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost1") && PlayerPrefs.GetInt("LevelFire1") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost1"));
						PlayerPrefs.SetInt ("FireCost1", PlayerPrefs.GetInt ("FireCost1") + 1000);
						PlayerPrefs.SetInt ("LevelFire1", PlayerPrefs.GetInt ("LevelFire1")+1);
						PlayerPrefs.SetInt ("Fire1", PlayerPrefs.GetInt ("Fire1")+1);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire1");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 1){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost2") && PlayerPrefs.GetInt("LevelFire2") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost2"));
						PlayerPrefs.SetInt ("FireCost2", PlayerPrefs.GetInt ("FireCost2") + 1000);
						PlayerPrefs.SetInt ("LevelFire2", PlayerPrefs.GetInt ("LevelFire2")+1);
						PlayerPrefs.SetInt ("Fire2", PlayerPrefs.GetInt ("Fire2")+1);
						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire2");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 2){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost3") && PlayerPrefs.GetInt("LevelFire3") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost3"));
						PlayerPrefs.SetInt ("FireCost3", PlayerPrefs.GetInt ("FireCost3") + 1000);
						PlayerPrefs.SetInt ("LevelFire3", PlayerPrefs.GetInt ("LevelFire3")+1);
						PlayerPrefs.SetInt ("Fire3", PlayerPrefs.GetInt ("Fire3")+1);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire3");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 3){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost4") && PlayerPrefs.GetInt("LevelFire4") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost4"));
						PlayerPrefs.SetInt ("FireCost4", PlayerPrefs.GetInt ("FireCost4") + 1000);
						PlayerPrefs.SetInt ("LevelFire4", PlayerPrefs.GetInt ("LevelFire4")+1);
						PlayerPrefs.SetInt ("Fire4", PlayerPrefs.GetInt ("Fire4")+1);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire4");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 4){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost5") && PlayerPrefs.GetInt("LevelFire5") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost5"));
						PlayerPrefs.SetInt ("FireCost5", PlayerPrefs.GetInt ("FireCost5") + 1000);
						PlayerPrefs.SetInt ("LevelFire5", PlayerPrefs.GetInt ("LevelFire5")+1);
						PlayerPrefs.SetInt ("Fire5", PlayerPrefs.GetInt ("Fire5")+1);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire5");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 5){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost6") && PlayerPrefs.GetInt("LevelFire6") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost6"));
						PlayerPrefs.SetInt ("FireCost6", PlayerPrefs.GetInt ("FireCost6") + 1000);
						PlayerPrefs.SetInt ("LevelFire6", PlayerPrefs.GetInt ("LevelFire6")+1);
						PlayerPrefs.SetInt ("Fire6", PlayerPrefs.GetInt ("Fire6")+1);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire6");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 6){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost7") && PlayerPrefs.GetInt("LevelFire7") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost7"));
						PlayerPrefs.SetInt ("FireCost7", PlayerPrefs.GetInt ("FireCost7") + 1000);
						PlayerPrefs.SetInt ("LevelFire7", PlayerPrefs.GetInt ("LevelFire7")+1);
						PlayerPrefs.SetInt ("Fire7", PlayerPrefs.GetInt ("Fire7")+1);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire7");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 7){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("FireCost8") && PlayerPrefs.GetInt("LevelFire8") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("FireCost8"));
						PlayerPrefs.SetInt ("FireCost8", PlayerPrefs.GetInt ("FireCost8") + 1000);
						PlayerPrefs.SetInt ("LevelFire8", PlayerPrefs.GetInt ("LevelFire8")+1);
						PlayerPrefs.SetInt ("Fire8", PlayerPrefs.GetInt ("Fire8")+1);

						List[selectedVehicle].transform.GetComponent<VehicleParent>().handling = PlayerPrefs.GetInt("Fire8");
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else{
					audio.PlayOneShot(error);
				}
                selectedNeon = 3;
            }
            else if (mhit.collider.gameObject == _CarNeonsFooterDetail.GetChild(4).gameObject)
            {
				if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 0){
					// Armour adds 5 to "ArmourN" per level. Unlike the other three upgrades, no
					// field on the car object is updated here; only PlayerPrefs changes.
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost1") && PlayerPrefs.GetInt("LevelArmour1") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost1"));
						PlayerPrefs.SetInt ("ArmourCost1", PlayerPrefs.GetInt ("ArmourCost1") + 1000);
						PlayerPrefs.SetInt ("LevelArmour1", PlayerPrefs.GetInt ("LevelArmour1")+1);
						PlayerPrefs.SetInt ("Armour1", PlayerPrefs.GetInt ("Armour1")+5);
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 1){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost2") && PlayerPrefs.GetInt("LevelArmour2") < 10) {
						
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost2"));
						PlayerPrefs.SetInt ("ArmourCost2", PlayerPrefs.GetInt ("ArmourCost2") + 1000);
						PlayerPrefs.SetInt ("LevelArmour2", PlayerPrefs.GetInt ("LevelArmour2")+1);
						PlayerPrefs.SetInt ("Armour2", PlayerPrefs.GetInt ("Armour2")+5);

						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 2){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost3") && PlayerPrefs.GetInt("LevelArmour3") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost3"));
						PlayerPrefs.SetInt ("ArmourCost3", PlayerPrefs.GetInt ("ArmourCost3") + 1000);
						PlayerPrefs.SetInt ("LevelArmour3", PlayerPrefs.GetInt ("LevelArmour3")+1);
						PlayerPrefs.SetInt ("Armour3", PlayerPrefs.GetInt ("Armour3")+5);
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 3){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost4") && PlayerPrefs.GetInt("LevelArmour4") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost4"));
						PlayerPrefs.SetInt ("ArmourCost4", PlayerPrefs.GetInt ("ArmourCost4") + 1000);
						PlayerPrefs.SetInt ("LevelArmour4", PlayerPrefs.GetInt ("LevelArmour4")+1);
						PlayerPrefs.SetInt ("Armour4", PlayerPrefs.GetInt ("Armour4")+5);
						
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 4){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost5") && PlayerPrefs.GetInt("LevelArmour5") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost5"));
						PlayerPrefs.SetInt ("ArmourCost5", PlayerPrefs.GetInt ("ArmourCost5") + 1000);
						PlayerPrefs.SetInt ("LevelArmour5", PlayerPrefs.GetInt ("LevelArmour5")+1);
						PlayerPrefs.SetInt ("Armour5", PlayerPrefs.GetInt ("Armour5")+5);

						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 5){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost6") && PlayerPrefs.GetInt("LevelArmour6") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost6"));
						PlayerPrefs.SetInt ("ArmourCost6", PlayerPrefs.GetInt ("ArmourCost6") + 1000);
						PlayerPrefs.SetInt ("LevelArmour6", PlayerPrefs.GetInt ("LevelArmour6")+1);
						PlayerPrefs.SetInt ("Armour6", PlayerPrefs.GetInt ("Armour6")+5);
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 6){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost7") && PlayerPrefs.GetInt("LevelArmour7") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost7"));
						PlayerPrefs.SetInt ("ArmourCost7", PlayerPrefs.GetInt ("ArmourCost7") + 1000);
						PlayerPrefs.SetInt ("LevelArmour7", PlayerPrefs.GetInt ("LevelArmour7")+1);
						PlayerPrefs.SetInt ("Armour7", PlayerPrefs.GetInt ("Armour7")+5);
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else if(PlayerPrefs.GetInt("Vehicle"+(selectedVehicle+1).ToString()) == 1 && selectedVehicle == 7){
					if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("ArmourCost8") && PlayerPrefs.GetInt("LevelArmour8") < 10) {
						PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("ArmourCost8"));
						PlayerPrefs.SetInt ("ArmourCost8", PlayerPrefs.GetInt ("ArmourCost8") + 1000);
						PlayerPrefs.SetInt ("LevelArmour8", PlayerPrefs.GetInt ("LevelArmour8")+1);
						PlayerPrefs.SetInt ("Armour8", PlayerPrefs.GetInt ("Armour8")+5);
						audio.PlayOneShot(upgrade);
					}else{
						audio.PlayOneShot(error);
					}
				}else{
					audio.PlayOneShot(error);
				}
                selectedNeon = 4;
            }
            else if (mhit.collider.gameObject == _CarNeonsFooterDetail.GetChild(5).gameObject)
            {
                // Child 5 has no purchase attached and only records index 5.
                selectedNeon = 5;
            }
            //Set PlayerPrefs
           
            PlayerPrefs.SetInt("selectedNeon", selectedNeon);
        }

		// Same path as the Escape key: show loading and load "Main" after two seconds.
		if (mhit.collider.name == "BACK-01") {
			loading.gameObject.SetActive(true);
			StartCoroutine("laodlevel1");
		}

        if (mhit.collider.name == "capture")
        {
            // The screenshot is written only on Android, to scr.png under persistentDataPath,
            // where each capture replaces the last.
            if (Application.platform == RuntimePlatform.Android)
            {
                Application.CaptureScreenshot(Application.persistentDataPath + "/scr.png");
            }
            audio.PlayOneShot(adio);
        }

		// hideSpecs and showSpecs play opposite clips on the same object and swap which of the two
		// buttons is visible.
		if(mhit.collider.name == "hideSpecs"){
			SpecsAnimationObject.animation.Play("carSpecsAnimation");
			hideSpecs.gameObject.SetActive (false);
			showSpecs.gameObject.SetActive (true);
		}
		if(mhit.collider.name == "showSpecs"){
			SpecsAnimationObject.animation.Play("carSpecsAnimation 1");
			hideSpecs.gameObject.SetActive (true);
			showSpecs.gameObject.SetActive (false);
		}
    }
    /// <summary>
    /// Handles the dialog buttons on the second ray. Each button sets "check" back to 0 and hides
    /// its dialog.
    /// </summary>
    void hit2Functions(RaycastHit mhit)
    {
        if (mhit.collider.gameObject == cashDialogButton.gameObject)
        {
            PlayerPrefs.SetInt("check", 0);
            cashDialog.SetActive(false);
        }

        // Yes in the unlock dialog: hide the dialog and the badge, buy the car, then refresh the
        // badge and the earnings text.
        if (mhit.collider.gameObject == unlockDialogYesButton.gameObject)
        {
            PlayerPrefs.SetInt("check", 0);
            unlockDialog.SetActive(false);
            unlockmee.SetActive(false);
            // The badge is hidden before the purchase; showUnlockme then sets the badge and the
            // select button for the car as it now stands.
            unlockFunction();
            showUnlockme();
             // Update rewrites this text on the next frame in the "$ N" form, so this form is seen
             // for at most one frame.
             totalEarningTxt.transform.GetComponent<TextMesh>().text = " " + PlayerPrefs.GetInt("TotalEarning") + " $";
        }

        if (mhit.collider.gameObject == unlockDialogNoButton.gameObject)
        {
            PlayerPrefs.SetInt("check", 0);
            unlockDialog.SetActive(false);
        }
    }
	/// <summary>
	/// Waits two seconds so the loading object shows before "Main" is loaded.
	/// </summary>
	IEnumerator laodlevel1() {
		yield return new WaitForSeconds(2f);
		Application.LoadLevel ("Main");
	}
    void setLeftRightButtons(int number, int min, int max)
    {
    }
    /// <summary>
    /// Shows the unlock badge only when the selected car is still locked and TotalEarning covers
    /// its price. Each case also saves a preset "selectedColor" for that car and makes the select
    /// button's sprite fully transparent. Index 0 and every other case hide the badge and make the
    /// select button opaque again.
    /// </summary>
    void showUnlockme()
    {
        // For example, with selectedVehicle 3, TotalEarning 13000 (at least 12500) and "Vehicle4"
        // 0, the badge appears, "selectedColor" becomes 3 and the select button turns invisible.
        if (selectedVehicle == 1 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle2Price && PlayerPrefs.GetInt("Vehicle2") == 0)
        {
            unlockmee.SetActive(true);
            PlayerPrefs.SetInt("selectedColor", 4);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
        }
        else if (selectedVehicle == 2 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle3Price && PlayerPrefs.GetInt("Vehicle3") == 0)
        {
            unlockmee.SetActive(true);
            PlayerPrefs.SetInt("selectedColor", 1);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
        }
        else if (selectedVehicle == 3 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle4Price && PlayerPrefs.GetInt("Vehicle4") == 0)
        {
            unlockmee.SetActive(true);
            PlayerPrefs.SetInt("selectedColor", 3);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
        }
        else if (selectedVehicle == 4 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle5Price && PlayerPrefs.GetInt("Vehicle5") == 0)
        {
            PlayerPrefs.SetInt("selectedColor", 2);
            unlockmee.SetActive(true);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
        }
        else if (selectedVehicle == 5 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle6Price && PlayerPrefs.GetInt("Vehicle6") == 0)
        {
            PlayerPrefs.SetInt("selectedColor", 4);
            unlockmee.SetActive(true);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
        }
        else if (selectedVehicle == 6 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle7Price && PlayerPrefs.GetInt("Vehicle7") == 0)
        {
            PlayerPrefs.SetInt("selectedColor", 0);
            unlockmee.SetActive(true);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
        }
        else if (selectedVehicle == 7 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle8Price && PlayerPrefs.GetInt("Vehicle8") == 0)
        {
            PlayerPrefs.SetInt("selectedColor", 3);
            unlockmee.SetActive(true);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
        }
        else
        {
            // Reached for index 0, for an owned car, or when money falls short of the price.
            unlockmee.SetActive(false);
            selectButton.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        }
    }
    /// <summary>
    /// Opens the unlock dialog under the same three tests showUnlockme uses. Otherwise the cash
    /// dialog opens, which covers a car that can't yet be afforded.
    /// </summary>
    void showDialogs()
    {
        if (selectedVehicle == 1 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle2Price && PlayerPrefs.GetInt("Vehicle2") == 0)
        {
            // Plays the animations on the dialog root and on its children 0 to 2, so the unlock
            // dialog needs three animated children.
            unlockDialog.SetActive(true);
            unlockDialog.transform.animation.Play();
            unlockDialog.transform.GetChild(0).animation.Play();
            unlockDialog.transform.GetChild(1).animation.Play();
            unlockDialog.transform.GetChild(2).animation.Play();
        }
        else if (selectedVehicle == 2 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle3Price && PlayerPrefs.GetInt("Vehicle3") == 0)
        {
            unlockDialog.SetActive(true);
            unlockDialog.transform.animation.Play();
            unlockDialog.transform.GetChild(0).animation.Play();
            unlockDialog.transform.GetChild(1).animation.Play();
            unlockDialog.transform.GetChild(2).animation.Play();
        }
        else if (selectedVehicle == 3 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle4Price && PlayerPrefs.GetInt("Vehicle4") == 0)
        {
            unlockDialog.SetActive(true);
            unlockDialog.transform.animation.Play();
            unlockDialog.transform.GetChild(0).animation.Play();
            unlockDialog.transform.GetChild(1).animation.Play();
            unlockDialog.transform.GetChild(2).animation.Play();
        }
        else if (selectedVehicle == 4 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle5Price && PlayerPrefs.GetInt("Vehicle5") == 0)
        {
            unlockDialog.SetActive(true);
            unlockDialog.transform.animation.Play();
            unlockDialog.transform.GetChild(0).animation.Play();
            unlockDialog.transform.GetChild(1).animation.Play();
            unlockDialog.transform.GetChild(2).animation.Play();
        }
        else if (selectedVehicle == 5 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle6Price && PlayerPrefs.GetInt("Vehicle6") == 0)
        {
            unlockDialog.SetActive(true);
            unlockDialog.transform.animation.Play();
            unlockDialog.transform.GetChild(0).animation.Play();
            unlockDialog.transform.GetChild(1).animation.Play();
            unlockDialog.transform.GetChild(2).animation.Play();
        }
        else if (selectedVehicle == 6 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle7Price && PlayerPrefs.GetInt("Vehicle7") == 0)
        {
            unlockDialog.SetActive(true);
            unlockDialog.transform.animation.Play();
            unlockDialog.transform.GetChild(0).animation.Play();
            unlockDialog.transform.GetChild(1).animation.Play();
            unlockDialog.transform.GetChild(2).animation.Play();
        }
        else if (selectedVehicle == 7 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle8Price && PlayerPrefs.GetInt("Vehicle8") == 0)
        {
            unlockDialog.SetActive(true);
            unlockDialog.transform.animation.Play();
            unlockDialog.transform.GetChild(0).animation.Play();
            unlockDialog.transform.GetChild(1).animation.Play();
            unlockDialog.transform.GetChild(2).animation.Play();
        }
        else
        {
            // The cash dialog needs two animated children, 0 and 1.
            cashDialog.SetActive(true);
            cashDialog.transform.animation.Play();
            cashDialog.transform.GetChild(0).animation.Play();
            cashDialog.transform.GetChild(1).animation.Play();
        }
    }
    /// <summary>
    /// Buys the current car if TotalEarning covers its price: it sets "VehicleN" to 1 and subtracts
    /// the price. It doesn't test the ownership key, which showDialogs already checked before the
    /// dialog opened. For example, with TotalEarning 26000 and index 6, "Vehicle7" becomes 1 and
    /// 1000 is left.
    /// </summary>
    void unlockFunction()
    {
      
        if (selectedVehicle == 1 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle2Price)
        {
            PlayerPrefs.SetInt("Vehicle2", 1);
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - Vehicle2Price);
            // The next setLocks call resets isLocked from the new ownership flag, so after a
            // purchase it reads false from the next frame on.
            isLocked = true;
        }
        // The tests are separate ifs rather than else-if, but each compares selectedVehicle with a
        // different index, so at most one purchase runs per call.
        if (selectedVehicle == 2 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle3Price)
        {
            PlayerPrefs.SetInt("Vehicle3", 1);
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - Vehicle3Price);
            isLocked = true;
        }
        if (selectedVehicle == 3 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle4Price)
        {
            PlayerPrefs.SetInt("Vehicle4",1);
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - Vehicle4Price);
            isLocked = true;
        }
        if (selectedVehicle == 4 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle5Price)
        {
            PlayerPrefs.SetInt("Vehicle5", 1);
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - Vehicle5Price);
            isLocked = true;
        }
        if (selectedVehicle == 5 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle6Price)
        {
            PlayerPrefs.SetInt("Vehicle6", 1);
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - Vehicle6Price);
            isLocked = true;
        }
        if (selectedVehicle == 6 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle7Price)
        {
            PlayerPrefs.SetInt("Vehicle7", 1);
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - Vehicle7Price);
            isLocked = true;
        }
        if (selectedVehicle == 7 && PlayerPrefs.GetInt("TotalEarning") >= Vehicle8Price)
        {
            PlayerPrefs.SetInt("Vehicle8", 1);
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - Vehicle8Price);
            isLocked = true;
        }
    }
    /// <summary>
    /// Recomputes the lock state from scratch each frame: overlay off and isLocked false, then on
    /// again for an unowned current car with that car's price label.
    /// </summary>
    void setLocks()
    {
        lockedImage.SetActive(false);
        isLocked = false;
        if (selectedVehicle == 0)
        {
            // Start sets "Vehicle1" to 1, so this branch only triggers if the key is cleared after
            // Start.
            if (PlayerPrefs.GetInt("Vehicle1") == 0)
            {
                lockedImage.SetActive(true);
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "";
                isLocked = true;
            }
        }
        if (selectedVehicle == 1)
        {
            if (PlayerPrefs.GetInt("Vehicle2") == 0)
            {
                lockedImage.SetActive(true);
                // The price labels are literal text that match the default price fields; they
                // don't read Vehicle2Price through Vehicle8Price.
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "7500";
                isLocked = true;
            }
        }
        if (selectedVehicle == 2)
        {
            if (PlayerPrefs.GetInt("Vehicle3") == 0)
            {
                lockedImage.SetActive(true);
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "10000";
                isLocked = true;
            }
        }
        if (selectedVehicle == 3)
        {
            if (PlayerPrefs.GetInt("Vehicle4") == 0)
            {
                lockedImage.SetActive(true);
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "12500";
                isLocked = true;
            }
        }
        if (selectedVehicle == 4)
        {
            if (PlayerPrefs.GetInt("Vehicle5") == 0)
            {
                lockedImage.SetActive(true);
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "15000";
                isLocked = true;
            }
        }
        if (selectedVehicle == 5)
        {
            if (PlayerPrefs.GetInt("Vehicle6") == 0)
            {
                lockedImage.SetActive(true);
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "20000";
                isLocked = true;
            }
        }
        if (selectedVehicle == 6)
        {
            if (PlayerPrefs.GetInt("Vehicle7") == 0)
            {
                lockedImage.SetActive(true);
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "25000";
                isLocked = true;
            }
        }
        if (selectedVehicle == 7)
        {
            if (PlayerPrefs.GetInt("Vehicle8") == 0)
            {
                lockedImage.SetActive(true);
                lockedImage.transform.GetChild(0).GetComponent<TextMesh>().text = "30000";
                isLocked = true;
            }
        }
    }
    /// <summary>
    /// Deactivates every entry of the given array, whatever its length.
    /// </summary>
    void setAllGameObjectFalse(GameObject[] mlist)
    {
        for (int i = 0; i < mlist.Length; i++)
        {
            mlist[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Clears the first eight entries and then activates entry n. The array needs at least eight
    /// entries and n must be a valid index.
    /// </summary>
    void setGameObjectActive(GameObject[] mlist,int n)
    {
        for(int i=0;i<8;i++)
        {
             mlist[i].SetActive(false);
        }
        mlist[n].SetActive(true);
    }

    /// <summary>
    /// Waits two seconds so the loading object is visible, then loads the "LevelSelection" scene.
    /// </summary>
    IEnumerator pause123()
    {
        yield return new WaitForSeconds(2f);
        Application.LoadLevel("LevelSelection");
        StopCoroutine("pause123");
    }
}
