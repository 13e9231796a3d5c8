using UnityEngine;
using System.Collections;

//-- A script that uses transform.LookAt() to rotate towards to a target

public class lookAt : MonoBehaviour
{
	//-- The target for the GameObject to lookAt
	public Transform target;

    /// <summary>
    /// Fallback aim point, assigned in wait() 3 s after Start.
    /// </summary>
    Transform gunCam;

    void Start()
    {
        StartCoroutine(wait());
    }
    
    //-- Call transform.LookAt every Update
	void Update () 
    {
        // Aims at target while it is active in the hierarchy, otherwise at the first child of
        // CamAngles.
        if(target.gameObject.activeInHierarchy)
        {
		    transform.LookAt (target.position);
        }else if (gunCam != null)
        {
            transform.LookAt(gunCam.position);
        }
	}
    IEnumerator wait()
    {
        yield return new WaitForSeconds(3);
        gunCam = GameObject.Find("CamAngles").transform.GetChild(0).transform;
    }
    
}
