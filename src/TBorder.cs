using UnityEngine;

/// <summary>
/// Publishes this object's world position and rotation every frame through statics.
/// </summary>
public class TBorder : MonoBehaviour {

	public static Quaternion tborder_inf_rot;
	public static Vector3 tborder_inf_pos; 
	public static int tborder_w_place;
	public static Vector3 tborder_w_destination;
	public static float tborder_f_speed;
	public static int tborder_f_destination;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		tborder_inf_pos = transform.position;
		tborder_inf_rot = transform.rotation;


	}
}
