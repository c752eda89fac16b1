using UnityEngine;

/// <summary>
/// Publishes this object's world position and rotation every frame through statics, for readers
/// without a reference.
/// </summary>
public class RBorder : MonoBehaviour {


	public static Quaternion rborder_inf_rot;
	public static Vector3 rborder_inf_pos;
	public static int rborder_w_place;
	public static Vector3 rborder_w_destination;
	public static float rborder_f_speed;
	public static int rborder_f_destination;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		rborder_inf_pos = transform.position;
		rborder_inf_rot = transform.rotation;
		
		
	}
}
