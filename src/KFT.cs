using UnityEngine;

/// <summary>
/// Copies TBird_Transform's static position and rotation each frame. Unless script execution order
/// is set, this can lag one frame behind.
/// </summary>
public class KFT : MonoBehaviour {

public static Quaternion KFT_inf_rot;
public static Vector3 KFT_inf_pos;
public static int KFT_w_place;
public static Vector3 KFT_w_destination;
public static float KFT_f_speed;
public static int KFT_f_destination;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		KFT_inf_pos = TBird_Transform.bird_inf_pos;
		KFT_inf_rot = TBird_Transform.bird_inf_rot;
	}
}
