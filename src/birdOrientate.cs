/*
 * Spins the object every frame by amounts that other scripts set in static fields. direction picks
 * the axis or pair of axes to turn about, and speed is the turn rate in degrees per second. speed
 * then drops by one each frame while it is still positive.
 */
using UnityEngine;

public class birdOrientate : MonoBehaviour
{

	public static bool fade = true;
	public static float speed;
	public static int direction;

	void Start()
	{

	}

	void Update()
	{

		switch (direction)
		{
			case 1:
				transform.Rotate(Vector3.up, speed * Time.deltaTime);
				Debug.Log("1 speed" + speed);
				break;
			case 2:
				transform.Rotate(Vector3.down, speed * Time.deltaTime);
				Debug.Log("2 speed" + speed);
				break;
			case 3:
				transform.Rotate(Vector3.left, speed * Time.deltaTime);
				break;
			case 4:
				transform.Rotate(Vector3.right, speed * Time.deltaTime);
				break;
			case 5:
				transform.Rotate(Vector3.down, speed * Time.deltaTime);
				transform.Rotate(Vector3.left, speed * Time.deltaTime);
				break;
			case 6:
				transform.Rotate(Vector3.up, speed * Time.deltaTime);
				transform.Rotate(Vector3.right, speed * Time.deltaTime);
				break;
			case 7:
				// Every rotation here is by zero degrees, so direction 7 leaves the object
				// unchanged, as does any value outside 1 to 7.
				transform.Rotate(Vector3.up, 0 * Time.deltaTime);
				transform.Rotate(Vector3.right, 0 * Time.deltaTime);
				transform.Rotate(Vector3.down, 0 * Time.deltaTime);
				transform.Rotate(Vector3.left, 0 * Time.deltaTime);
				break;
		}

		// The decay counts frames, not seconds, so a speed of 60 reaches zero after 60 frames
		// whatever the frame rate.
		if (speed > 0)
		{
			speed--;
			Debug.Log("end speed" + speed);
		}

	}
}
