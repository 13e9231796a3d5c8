/*
 * Drives the object forward at constant speed while steering toward waypoint child i, which
 * advances on each trigger tagged waypoints and wraps back to the first. Colliding with a police
 * car saves cond as 2 and loads GameOver after one second.
 */
using UnityEngine;
using System.Collections;

public class AI : MonoBehaviour {
	public float speed; 
	public Transform waypoints;
	/// <summary>
	/// Static, so every AI instance shares and advances the same waypoint index.
	/// </summary>
	public static int i;
	private float rotation_speed = 1500f;
	bool flag;
	// Use this for initialization
	void Start () {
		
		print ("waypoints childs count " + waypoints.childCount);
		StartCoroutine ("wait_and_look");

		i = 0;
			}
	
	// Update is called once per frame
	void Update () {

		transform.Translate(Vector3.forward * Time.deltaTime * speed);

		float step = 2 * Time.deltaTime;
		
		Vector3 targetDir;
		
		targetDir = waypoints.GetChild (i).position - transform.position;
		
		
		// Turns at most 2 radians per second, about 0.033 radians per frame at 60 fps.
		Vector3 newDir = Vector3.RotateTowards (transform.forward, targetDir, step, 100F);
		
		transform.rotation = Quaternion.LookRotation (newDir);

	
	}
	
	void OnTriggerEnter (Collider col){
		if (col.gameObject.tag =="waypoints") {
			
			i+=1;
			print (i);
				// With four waypoints, entering the fourth makes i equal 4, which resets it to 0.
				if (waypoints.childCount==i){
			      i=0;
				}
			
			
		}
	}

	IEnumerator wait_and_look() {
		yield return new WaitForSeconds(1.1f);
		if(flag){
			flag = false;
		}
		else{
			flag = true;
			}
		StartCoroutine("wait_and_look");
		
	}
	
	void OnCollisionEnter (Collision col){
		if(col.gameObject.name == "PoliceCar1" || col.gameObject.name == "PoliceCar2" || col.gameObject.name == "PoliceCar3"){
			
			col.gameObject.GetComponent<Rigidbody>().drag = 5000;
			print ("Game Over");
			print (col.gameObject);
			Handheld.Vibrate();
			PlayerPrefs.SetInt("cond",2);
			GetComponent<AI>().enabled = false;
			
			StartCoroutine("wait_load");
		}
	}
	
	IEnumerator wait_load(){
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("GameOver");
	}
}
