//EnemyAI
//bullet instantiation and rocket instantiation is done here


using UnityEngine;
using System.Collections;


public class EnemyAI : MonoBehaviour {
	public GameObject target;
	public Transform bullet;
	public Transform rocket;
	public Transform[] guns;


	public float fireRate = .2f;

	private float nextFire;
	public float fireTime;
	public float waitBeforeNextFire;

	
	// Use this for initialization
	void Start () {
		
		
		// Rockets start after 20 seconds, and fireRocket then reschedules itself every 20 seconds;
		// the player is looked up after 5 seconds.
		Invoke("fireRocket",20);
		Invoke("Assign",5);
	}
	
	bool assignWait;
	void Update(){
		
		// The tag lookup runs only once, on the first frame after Assign.
		if (assignWait) {

			target = GameObject.FindGameObjectWithTag("Player");
			assignWait = false;
				}
		// A new periodicFire starts every frame, so many run at once; each waits
		// waitBeforeNextFire before checking range and nextFire.
		StartCoroutine("periodicFire");

	}
	
	void Assign(){
		
		assignWait = true;
	}
	
	void Fire(){
			
		// Pushing nextFire forward lets only one of the overlapping coroutines fire per fireRate
		// window, so 0.2 gives at most about five bullets per second.
		nextFire = Time.time + fireRate;

		if (target.gameObject.activeInHierarchy) {
		//Rotating Gun
					
			guns[0].transform.LookAt(target.transform.position);
					}
		    	Transform clone = Instantiate(bullet, guns[0].transform.GetChild(0).GetChild(0).position, guns[0].transform.GetChild(0).GetChild(0).rotation) as Transform;
				clone.rigidbody.angularVelocity = new Vector3 (0, 0, 0);
				StartCoroutine("wait");
				
				StartCoroutine("periodicFire");
	}
	public void fireRocket(){

			if (transform.GetChild(2).GetComponent<chkRange>().inRange){

				if (target.gameObject.activeInHierarchy) {
					//Rotating Gun
					
					transform.GetChild(0).GetChild(0).LookAt(target.transform.position);
				}
				Transform clone = Instantiate(rocket, transform.GetChild(0).GetChild(0).position, transform.GetChild(0).GetChild(0).rotation) as Transform;
				clone.rigidbody.angularVelocity = new Vector3 (0, 0, 0);
					
			}
		
		Invoke("fireRocket",20);
	}
	
	IEnumerator periodicFire(){
		yield return new WaitForSeconds(waitBeforeNextFire);

		if (transform.GetChild(2).GetComponent<chkRange>().inRange&&Time.time > nextFire){
			Fire();
				}
	}
	IEnumerator wait() {
		yield return new WaitForSeconds(fireTime);
		// Stops every running periodicFire on this component once fireTime has passed after a
		// shot.
		StopCoroutine("periodicFire");
	}

}
