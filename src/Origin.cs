/*
 * Spreads obj evenly in a horizontal ring around this object at Start. Each frame it spins the
 * ring by the "xaxis" pref and counter-rotates every item so that each one keeps its own facing.
 */
using UnityEngine;

public class Origin : MonoBehaviour {

	private float Yrotation;
	public GameObject[] obj;
	private RaycastHit hit;
	private Ray ray;
	/// <summary>
	/// obj must hold at least this many entries.
	/// </summary>
	public int numberofPoints = 10;
	public float radius = 500;
	public Vector3 originPosition = new Vector3(0,0,0);

	void Start () 
	{
		// Reset to 0 so the ring stays still until something else writes the pref.
		PlayerPrefs.SetFloat("xaxis" , 0);
		for (int i = 0; i < numberofPoints; i++) 
		{
			// Fraction of a full turn for item i; with 10 points, item 3 sits at 108°, giving x
			// about 475.5 and z about -154.5 for radius 500.
			float angle = i * 1.0f / numberofPoints;
			angle *= Mathf.PI * 2;
			float pos = Mathf.Sin(angle) * radius;
			float pos2 = Mathf.Cos(angle) * radius;
			Vector3 PosVector = new Vector3(pos, 0, pos2) + gameObject.transform.position;

			obj[i].transform.position = PosVector;
		}
	}

	void Update()
	{
		// Turns by 12 degrees per unit of xaxis on each frame, with no scaling by frame time.
		Yrotation = Yrotation - (PlayerPrefs.GetFloat("xaxis")*12);

		gameObject.transform.localEulerAngles = new Vector3(0 , Yrotation, 0);
		reCalculate();

		if (Physics.Raycast (transform.position, -Vector3.forward, out hit)) {
			Debug.DrawRay(transform.position,hit.transform.position,Color.red);
		}
	}

	public void reCalculate () 
	{
		for (int i = 0; i < numberofPoints; i++) 
		{
			// Cancels this object's yaw, so items parented to it keep a fixed world rotation as
			// the ring turns.
			obj[i].transform.localEulerAngles = new Vector3(0 , -transform.localEulerAngles.y, 0);
		}
	}
}
