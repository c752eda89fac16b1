/*
 * Publishes this object's position and rotation in static fields every frame for other scripts to
 * read. The cord_w and cord_f fields are never set here.
 */
using UnityEngine;

public class static_coordinate : MonoBehaviour {

	public static Quaternion cord_inf_rot;
	public static Vector3 cord_inf_pos;

	public static int cord_w_place;
	public static Vector3 cord_w_destination;
	public static float cord_f_speed;
	public static int cord_f_destination;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		cord_inf_pos = transform.position;
		cord_inf_rot = transform.rotation;
		// x, y and z are overwritten with Euler angles in degrees, while w keeps the quaternion's
		// own component.
		cord_inf_rot.x = transform.eulerAngles.x;
		cord_inf_rot.y = transform.eulerAngles.y;
		cord_inf_rot.z = transform.eulerAngles.z;
	}
}
