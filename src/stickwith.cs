/*
 * Holds the stick marker at height 900 over this object's X and Z each frame. For a Player-tagged
 * object it finds the marker and map camera once, then keeps the camera at height 1500 and turns
 * the marker to the object's yaw.
 */
using UnityEngine;

public class stickwith : MonoBehaviour {
    public Transform stick;
    Transform stickmap;
    bool once = true;
	void Start () {
	
	}

    void LateUpdate()
    {
        if(transform.tag=="Player" && once)
        {
            once = false;
            stick = GameObject.Find("mappointerPlayer").transform;
            stickmap = GameObject.Find("MapCamera").transform;
        }
        stick.position = new Vector3(transform.position.x, 900, transform.position.z);
        if(transform.tag == "Player")
        {
            stickmap.position = new Vector3(transform.position.x, 1500, transform.position.z);
            stick.eulerAngles = new Vector3(0,transform.eulerAngles.y, 0);
        }
    }
}
