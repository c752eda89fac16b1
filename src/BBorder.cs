using UnityEngine;

/// <summary>
/// Publishes this object's world position and rotation every frame in statics, so other scripts can
/// read them without a reference.
/// </summary>
public class BBorder : MonoBehaviour {

public static Quaternion bborder_inf_rot;
public static Vector3 bborder_inf_pos;
public static int bborder_w_place;
public static Vector3 bborder_w_destination;
public static float bborder_f_speed;
public static int bborder_f_destination;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		bborder_inf_pos = transform.position;
		bborder_inf_rot = transform.rotation;
	}
}
