/*
 * Turns the camera in timed steps when shared border positions and the bird's pitchType call for a
 * turn. Update arms a turn by setting yaw to ±0.5 and loading currentKTranform.y with the frame's
 * change in King_Transform.bird_inf_rot. Two coroutines then tick about every 0.01 seconds, at
 * most once per frame. ContinuousRotationYL applies yaw and sets de_angleWPD while the counter
 * stays above -100. deductAngle lowers the counter by 1 on each tick where that flag is set.
 * Update clears the flag every frame, and the rotation coroutine sets it again.
 */
using UnityEngine;
using System.Collections;

public class camera_Transform : MonoBehaviour
{
	public static Quaternion cam_inf_rot;
	public static Vector3 cam_inf_pos;
	public static Vector3 Front_cam_inf_pos;
	public static Vector3 Back_cam_inf_pos;


	//camera direction
	public static int cam_w_place;
	public static Vector3 cam_w_destination;
	public static float cam_f_speed;
	public static int cam_f_destination;

	public static Quaternion prev_King_Transform;
	public static Quaternion currentKTranform;
	public static Quaternion measureT;
	public static Quaternion incremtKTranform;
	public float yaw;
	public float zaw;
	public float xaw;


	public float incrementDy;
	public float incrementDx;
	public float incrementDz;
	public float currentD;

	public int speed = 10;
	public int count = 20;

	//deduct angle
	public bool de_angleY;
	public bool de_angleWP;
	public bool de_angleR;
	public bool de_angleWPD;
	public bool triggerT;

	void Start()
	{
		StartCoroutine(ContinuousRotationYL());
		StartCoroutine(deductAngle());
	}

	IEnumerator ContinuousRotationYL()
	{
		while (true)
		{
			// Starting from 0, the counter runs 0, -1, … -99 before this test fails. That gives
			// about 100 yaw steps, or roughly 50 degrees at yaw 0.5.
			if (currentKTranform.y > -100)
			{
				transform.Rotate(0f, yaw, 0f);
				de_angleWPD = true;
			}
			else
			{
				de_angleWPD = false;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

	IEnumerator deductAngle()
	{
		while (true)
		{
			if (de_angleWPD == true)
			{
				currentKTranform.y = currentKTranform.y - 1.0f;

				incremtKTranform.y = incremtKTranform.y + 0.1f;
			}


			yield return new WaitForSeconds(0.01f);
		}
	}

	void Update()
	{

		// This is reset every frame, so deductAngle's +0.1 steps only build up between Update
		// calls.
		incremtKTranform.y = 0.1f;

		measureT.y = King_Transform.bird_inf_rot.y - prev_King_Transform.y;
		// Which border coordinates cross decides the turn direction. The clockwise case also needs
		// pitchType 3 and no rotation running, meaning de_angleWPD is false.
		if (FBorder.fborder_inf_pos.x < BaBorder.baborder_inf_pos.x || FBorder.fborder_inf_pos.z > BaBorder.baborder_inf_pos.z)
		{
			if (bird_flight_behaviour.pitchType == 3 && de_angleWPD == false)
			{
				Debug.Log("CLOCKWISE ROTATION" + this.transform.eulerAngles);
				currentKTranform.y = King_Transform.bird_inf_rot.y - prev_King_Transform.y;
				yaw = 0.5f;
			}
			de_angleWPD = false;
		}

		if (FBorder.fborder_inf_pos.x > BaBorder.baborder_inf_pos.x || FBorder.fborder_inf_pos.z < BaBorder.baborder_inf_pos.z)
		{
			// This block tests de_angleWP and clears only that flag, not de_angleWPD.
			if (bird_flight_behaviour.pitchType == 2 && de_angleWP == false)
			{
				Debug.Log("COUNTERCLOCKWISE ROTATION" + this.transform.eulerAngles);
				currentKTranform.y = King_Transform.bird_inf_rot.y - prev_King_Transform.y;
				yaw = -0.5f;
			}
			de_angleWP = false;
		}

		// The z and x blocks record deltas and set zaw or xaw to ±incrementDz or ±incrementDx.
		// Like the y blocks, they clear de_angleWPD afterwards.
		if (LBorder.lborder_inf_pos.y < RBorder.rborder_inf_pos.y || LBorder.lborder_inf_pos.x > RBorder.rborder_inf_pos.x)
		{
			if ( de_angleWPD == false)
			{
				currentKTranform.z = King_Transform.bird_inf_rot.z - prev_King_Transform.z;
				zaw = incrementDz;
			}
			de_angleWPD = false;
		}
		if (LBorder.lborder_inf_pos.y > RBorder.rborder_inf_pos.y || LBorder.lborder_inf_pos.x < RBorder.rborder_inf_pos.x)
		{
			if (de_angleWPD == false)
			{
				currentKTranform.z = King_Transform.bird_inf_rot.z - prev_King_Transform.z;
				zaw = -incrementDz;
			}
			de_angleWPD = false;
		}

		if (LBorder.lborder_inf_pos.y < RBorder.rborder_inf_pos.y || LBorder.lborder_inf_pos.z > RBorder.rborder_inf_pos.z)
		{
			if (de_angleWPD == false)
			{
				currentKTranform.x = King_Transform.bird_inf_rot.x - prev_King_Transform.x;
				xaw = incrementDx;
			}
			de_angleWPD = false;

		}
		if (LBorder.lborder_inf_pos.y > RBorder.rborder_inf_pos.y || LBorder.lborder_inf_pos.z < RBorder.rborder_inf_pos.z)
		{
			if (de_angleWPD == false)
			{
				currentKTranform.x = King_Transform.bird_inf_rot.x - prev_King_Transform.x;
				xaw = -incrementDx;
			}
			de_angleWPD = false;
		}
		// This is stored last, so each frame's deltas above compare the shared rotation with its
		// value at the end of the previous frame.
		prev_King_Transform = King_Transform.bird_inf_rot;
	}
}
