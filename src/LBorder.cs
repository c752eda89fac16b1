using UnityEngine;

/// <summary>
/// Publishes this object's world position and rotation every frame through statics, so other
/// scripts read the last frame's values without a reference.
/// </summary>
public class LBorder : MonoBehaviour {

	public static Quaternion lborder_inf_rot;
	public static Vector3 lborder_inf_pos;
	public static int lborder_w_place;
	public static Vector3 lborder_w_destination;
	public static float lborder_f_speed;
	public static int lborder_f_destination;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		lborder_inf_pos = transform.position;
		lborder_inf_rot = transform.rotation;
		

	}
}
