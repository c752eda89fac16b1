using UnityEngine;

/// <summary>
/// Publishes this object's world position and rotation every frame in statics, so other scripts can
/// read them without a reference.
/// </summary>
public class BaBorder : MonoBehaviour {

public static Quaternion baborder_inf_rot;
public static Vector3 baborder_inf_pos;
public static int baborder_w_place;
public static Vector3 baborder_w_destination;
public static float baborder_f_speed;
public static int baborder_f_destination;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		baborder_inf_pos = transform.position;
		baborder_inf_rot = transform.rotation;
	}
}
