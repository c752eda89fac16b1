/*
 * Each frame copies this object's pose, and followWayp's speed and destination, into static fields
 * that other scripts read.
 */
using UnityEngine;

public class TBird_Transform : MonoBehaviour {

	public static Quaternion bird_inf_rot;
	public static Vector3 bird_inf_pos;

	public static int bird_w_place;
	public static Vector3 bird_w_destination;

	public static float bird_f_speed;
	public static int bird_f_destination;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		bird_inf_pos = transform.position;
		bird_inf_rot = transform.rotation;

	
		bird_f_speed = followWayp.flightSpeed;

		bird_f_destination = followWayp.destination;
		
			
		// Euler angles in degrees go into the quaternion's raw x, y and z, so readers see degrees
		// there while w stays from the real rotation.
		bird_inf_rot.x = transform.eulerAngles.x;
		bird_inf_rot.y = transform.eulerAngles.y;
		bird_inf_rot.z = transform.eulerAngles.z;

		transform.position = new Vector3(bird_inf_pos.x,bird_inf_pos.y,bird_inf_pos.z);
	




	}
}
