/*
 * Grows this object by 0.1 per frame up to full scale and makes it clickable while it is within 1
 * unit of sphere. Farther away, it shrinks back toward 0.7, removes the collider and clears
 * clickable.
 */
using UnityEngine;

public class ScreenDistance : MonoBehaviour {

	public GameObject sphere;
	private int count = 0;
	public bool clickable;

	void Update () 
	{
		if(Vector3.Distance(gameObject.transform.position , sphere.gameObject.transform.position) <= 1)
		{
			if(transform.localScale.x < 1)
			{
				transform.localScale += new Vector3(0.1f,0.1f,0);
				// count makes sure only one BoxCollider is added per approach.
				if(count == 0)
				{
					gameObject.AddComponent<BoxCollider>();
					clickable = true;
					count +=1;}
			}
		}
			
		if(Vector3.Distance(gameObject.transform.position , sphere.gameObject.transform.position) > 1)
		{
			if(transform.localScale.x > 0.7f)
			{
				transform.localScale -= new Vector3(0.1f,0.1f,0);
				Destroy(gameObject.GetComponent<BoxCollider>());
				clickable = false;
				count = 0;}
		}
	}
}
