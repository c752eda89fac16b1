/*
 * Turns the object toward a hare chosen by the shared scene number. It then classifies the shared
 * bird rotation into the static pitchType, which camera_Transform reads. Every tenth frame it
 * takes a snapshot of the rotation and compares that snapshot's y component with a window of 5.5
 * on either side of the current y. When the snapshot falls outside the window, it rolls the object
 * 90 degrees about z, one way or the other.
 */
using UnityEngine;

public class bird_flight_behaviour : MonoBehaviour
{

	public static int pitchType = 1;
	public static bool within_range_queen;
	public static float fBposX, fBposY, fBposZ;
	private Vector3 curLoc, prevLoc;
	public Vector3 pitch_roll_actions;

	public float left = 95.5f;
	public float right = 95.5f;
	public float prevY;
	public float currentY;
	public int time_bubble;
	private int snCount;
	public GameObject hare;
	public GameObject hare2;
	public Transform targ;
	public Transform targ2;
	public float lookSpeed = 10f;

	public Quaternion currentbird_path;
	public Quaternion prevbird_path;

	void Start()
	{
	}

	void Update()
	{
		snCount = changeSceneManager.sceneInt;
		// Scenes 0 and 1 both look at hare and differ only in which target field they fill. Scene
		// 3, and any other value, leaves the facing as it is.
		switch (snCount)
		{
			case 0:
				targ = hare.transform;
				this.transform.LookAt(targ);
				break;

			case 1:
				targ2 = hare.transform;
				this.transform.LookAt(targ2);
				break;

			case 2:
				targ2 = this.hare2.transform;
				this.transform.LookAt(targ2);
				break;

			case 3:
			        break;
		}

		currentbird_path = TBird_Transform.bird_inf_rot;

		// These locals hide the public left and right fields. The comparison uses the quaternion's
		// y component, not an Euler angle.
		float right = currentbird_path.y + 5.5f;
		float left = currentbird_path.y - 5.5f;
		bool straight_ahead = true;

		// On the tenth Update after a reset, the counter goes back to 0 and the snapshot is
		// retaken. The tests below therefore compare a value up to nine frames old.
		time_bubble = time_bubble + 1;

		if (time_bubble == 10)
		{
			time_bubble = 0;
			prevbird_path = TBird_Transform.bird_inf_rot;
		}

		if (prevbird_path.y < left)
		{

			straight_ahead = false;
			pitchType = 3;

		}
		else
		{
		}

		if (prevbird_path.y > right)
		{

			straight_ahead = false;
			pitchType = 2;
		}
		else
		{
		}
		// A snapshot exactly on either bound matches none of the three tests, so pitchType keeps
		// its value from the previous frame.
		if (prevbird_path.y < right && prevbird_path.y > left)
		{
			pitchType = 1;
			straight_ahead = true;
		}

		// pitchType 3 (snapshot below the window) rolls to -90 and pitchType 2 (above the window)
		// rolls to +90.
		if (!straight_ahead)
		{
			switch (pitchType)
			{
				case 1:
					this.transform.rotation = Quaternion.Euler(TBird_Transform.bird_inf_rot.x, TBird_Transform.bird_inf_rot.y, 0); //StraightAhead
					break;
				case 2:
					this.transform.rotation = Quaternion.Euler(TBird_Transform.bird_inf_rot.x, TBird_Transform.bird_inf_rot.y, 90); //ToTheLeft
					break;
				case 3:
					this.transform.rotation = Quaternion.Euler(TBird_Transform.bird_inf_rot.x, TBird_Transform.bird_inf_rot.y, -90); //ToTheRight
					break;
			}
		}
	}

	private void fBoundary_Listener(string directionBorder)
	{
		
	}


	private void BirdAngles()
	{
	}



}
