/*
 * Each frame, copies the bird's position, rotation, flight speed and destination from
 * TBird_Transform and followWayp into its statics. It then places this object at that position
 * plus the bird_flight_behaviour offsets; the rotation is stored but not applied.
 */
using UnityEngine;

public class King_Transform : MonoBehaviour {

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
		bird_inf_pos = TBird_Transform.bird_inf_pos;
		bird_inf_rot = TBird_Transform.bird_inf_rot;
		bird_f_speed = followWayp.flightSpeed;
		bird_f_destination = followWayp.destination;
		transform.position = new Vector3(bird_inf_pos.x+bird_flight_behaviour.fBposX,bird_inf_pos.y+bird_flight_behaviour.fBposY,bird_inf_pos.z+bird_flight_behaviour.fBposZ);
	}
}
