/*
 * After an 8-second delay, shows canvas child 11 five seconds after the forward ray on layer 11
 * misses or hits an object named in the Waypoints tempname list, and hides it when the ray hits
 * any other object.
 */
using UnityEngine;
using System.Collections;

public class wrongWay : MonoBehaviour {
    Transform curentWayPoint;
    RaycastHit hit;
    Transform tempCanvas;
    bool w8;

    System.Collections.Generic.List<string> dumytempname = new System.Collections.Generic.List<string>();
    void Start () 
    {
        tempCanvas = GameObject.Find("Canvas").transform;
        StartCoroutine(Wait());
	}

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(8);
        w8 = true;
    }
	void LateUpdate () 
    {
        // Reads the list from Waypoints each frame, so changes to it count at once.
        dumytempname = GetComponent<Waypoints>().tempname;
        if (w8)
        {
            curentWayPoint = transform.GetComponent<Waypoints>().temp;
            // The mask 1 << 11 lets the ray hit layer 11 only.
            if (Physics.Raycast(transform.position, transform.forward, out hit, Mathf.Infinity, (1 << 11) ))
            {
                if (dumytempname.Contains(hit.transform.name))
                {
                    // This runs on every frame the condition holds, each call queuing another
                    // Wrong 5 seconds later; CancelInvoke below drops every pending call.
                    Invoke("Wrong", 5);
                }else
                {
                    CancelInvoke("Wrong");
                    UnWrong();
                }
            }
            else
            {
                Invoke("Wrong",5);
            }
        }
	}
    void Wrong()
    {
        tempCanvas.GetChild(11).gameObject.SetActive(true);
    }
    void UnWrong()
    {
        tempCanvas.GetChild(11).gameObject.SetActive(false);
    }
}
