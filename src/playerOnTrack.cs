/*
 * After each Update, casts a ray forward from the object and prints whether the first hit lies
 * under the MapPositions root.
 */
using UnityEngine;

public class playerOnTrack : MonoBehaviour {
    RaycastHit hit;
	void Start () {
	
	}

    void LateUpdate()
    {
        if(Physics.Raycast(transform.position,transform.forward,out hit))
        {
            if (hit.collider.transform.root.name == "MapPositions")
            {
                print("OK");
            }else
            {
                print("WTF");
            }
        }
    }
}
