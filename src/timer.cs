/*
 * Drives the race clock shown in timetext. In "time" races it counts down totalTime seconds from
 * Start; otherwise it counts up from the level load, offset by 4 seconds. When the countdown
 * reaches 0:00, Timeup switches the camera, stops the follow camera and hides canvas children, and
 * three seconds later shows the game-over panels.
 */
using UnityEngine;
using System.Collections;

public class timer : MonoBehaviour {

	private int goalTime;
	private int guiTime;
	public int totalTime;
	private string textTime;
	public UnityEngine.UI.Text timetext;
	private int seconds = 90000;
	private int minutes = 90000;

	public GameObject canva;
	public Transform gameOverAdd;

	void Start(){
		goalTime = (int)Time.time + totalTime;
	}

	void Update () 
	{
		if(PlayerPrefs.GetString("RaceType") == "time")
		{
			guiTime = goalTime - (int)Time.time;
		}
		else
		{
			// Because 4 is subtracted, the first four seconds show negative values; at 2 seconds
			// this gives "0:-02".
			guiTime = (int)Time.timeSinceLevelLoad - 4;
		}
		// Example: 125 seconds shows "2:05".
		minutes = guiTime / 60; 
		seconds = guiTime % 60;
		
		// Runs once: "lose" is "yes" from then on, for the rest of the second at 0 too.
		if(minutes==0 && seconds==0 && PlayerPrefs.GetString("RaceType") == "time" && PlayerPrefs.GetString("lose") != "yes"){
			Timeup();
			PlayerPrefs.SetString("lose","yes");
		}

		timetext.text  = minutes.ToString() + ":" + seconds.ToString("00");
	}

	void Timeup() {
		GameObject myctrl = GameObject.Find("UIController");
		if(!myctrl.GetComponent<fire>().changeCam)
		{
			myctrl.GetComponent<fire>().gunCam();
		}

		GameObject maincam = GameObject.Find("Main Camera");
		maincam.GetComponent<SmoothFollow>().go = false;
		maincam.GetComponent<SmoothFollow>().target = null;
		// Hides canvas children 0 to 11; canva needs at least 15 children, since surv1 shows child
		// 14.
		for(int i = 0; i < 12; i++)
		{
			canva.transform.GetChild(i).gameObject.SetActive(false);
		}
		canva.transform.GetChild(11).gameObject.SetActive(false);
		
		StartCoroutine(surv1());
	}

	IEnumerator surv1()
	{
		yield return new WaitForSeconds(3);
		canva.transform.GetChild(14).gameObject.SetActive(true);
		gameOverAdd.gameObject.SetActive(true);
		GameObject map1 = GameObject.Find("MapCamera");
		map1.SetActive(false);
		
		if(Application.platform == RuntimePlatform.Android)
		{
			AdmobAd.Instance().LoadInterstitialAd(false);
		}
	}

	/// <summary>
	/// Adds 30 seconds to the countdown, including after it has started.
	/// </summary>
	public void IncreaseTime()
	{
		goalTime = goalTime + 30;
	}
}
