/*
 * Rescales a sprite's width and x position once at start, so a layout designed for 800x480 keeps
 * its place on screens with other aspect ratios; height and y are left unchanged.
 */
using UnityEngine;

public class Multires : MonoBehaviour {

	private float x = 800.0f;
	private float y = 480.0f;
 
	private SpriteRenderer render;
 
	void Start()
	{
		x = 800.0f;
		y = 480.0f;

		float width = Screen.width ;
		float height = Screen.height ;
		Screen.orientation = ScreenOrientation.Landscape; //Lock orientation 

		render = gameObject.GetComponent<SpriteRenderer>();
  
		Vector3 spriteWidth = Camera.main.WorldToScreenPoint(render.transform.localScale);
        
		float oldW = transform.localScale.x;
      
		float oldH = transform.localScale.y;
      
		// The factor is (480/800)*(width/height); on 1280x720 that is 0.6*1.778, about 1.067, so
		// the width grows by about 7%, and on 800x480 it is exactly 1.
		float newW = (oldW*y / x * width / height);  
		float newH = (oldH*x / y * width / height);  
      
		transform.localScale = new Vector3(newW,transform.localScale.y,transform.localScale.z);
		// The same factor is applied to x so the sprite keeps its relative position on screen.
		float newX = transform.localPosition.x * y / x * width / height;   
		transform.localPosition = new Vector3(newX,transform.localPosition.y,transform.localPosition.z);
	}
}
