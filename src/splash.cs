/*
 * Clears five PlayerPrefs flags, keeps the screen awake, and loads the Main scene after ten
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class splash : MonoBehaviour {

	void Start () 
	{
		PlayerPrefs.SetInt("LevelCB" , 0);
		PlayerPrefs.SetInt("CBGameOver" , 0);
		PlayerPrefs.SetInt("ACGameOver" , 0);
		PlayerPrefs.SetInt("AdColony" , 0);
		PlayerPrefs.SetInt("NewCB" , 0);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		StartCoroutine("wait");
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(10);
		Application.LoadLevel("Main");
	}
}
