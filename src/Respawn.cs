using UnityEngine;
using System.Collections;


public class Respawn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Reactivates child 0 after seven seconds and clears its range flag.
	/// </summary>
	IEnumerator respawn()
	{
	yield return new WaitForSeconds(7);
	
	gameObject.transform.GetChild(0).gameObject.SetActive(true);
	
	// Expects child 0 to have at least three children, with chkRange on the third.
	gameObject.transform.GetChild(0).GetChild(2).GetComponent<chkRange>().inRange = false;
	
	
	}
	
	
	/// <summary>
	/// Public entry point so other scripts can start the respawn delay.
	/// </summary>
	public void rotine()
	{
	StartCoroutine(respawn());
	
	
	}
}
