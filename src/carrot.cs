using UnityEngine;

//Publicly broadcasted vector and quaternion assets accessed by the bird and its flight path around the King
public class carrot : MonoBehaviour
{
	public static Quaternion carrot_inf_rot;
	public static Vector3 carrot_inf_pos;

	public static int carrot_w_place;
	public static Vector3 carrot_w_destination;
	public static float carrot_f_speed;
	public static int carrot_f_destination;

	void Start()
	{

	}

	/// <summary>
	/// Copies the bird pose every frame so other scripts can read it as carrot values.
	/// </summary>
	void Update()
	{
		carrot_inf_pos = TBird_Transform.bird_inf_pos;
		carrot_inf_rot = TBird_Transform.bird_inf_rot;
	}
}
