using UnityEngine;

/// <summary>
/// Publishes this object's world position and rotation every frame in statics, so other scripts can
/// read them without a reference.
/// </summary>
public class FBorder : MonoBehaviour {

public static Quaternion fborder_inf_rot;
public static Vector3 fborder_inf_pos;
public static int fborder_w_place;
public static Vector3 fborder_w_destination;
public static float fborder_f_speed;
public static int fborder_f_destination;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		fborder_inf_pos = transform.position;
		fborder_inf_rot = transform.rotation;
	}
}
