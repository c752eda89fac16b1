/*
 * Rotates a target object and orbits this camera around a stored point, driven by static values
 * other scripts set: TouchInput, move, moveS and axisR. Rotate prepares a rotation from the
 * camera's axes that Update applies once. Meanwhile a positive move is spent one unit per frame on
 * the axis that axisR selects.
 */
using UnityEngine;

public class CameraOrbit : MonoBehaviour
{
	public static int axisR=0;
	
	public GameObject target;
	public GameObject targetll;
	/// <summary>
	/// Pivot for the axisR 0 orbit, set in Start and refreshed only by MovedCamera.
	/// </summary>
	Vector3 point;
	public static bool TouchInput;
	public static float move;
	public static float moveS;
	float speedMod = 10.0f;
	private bool newDeltaObtained = false;
	private Quaternion rotateBy;
	private bool useUpdate = false;
	public Camera cam;
	// Use this for initialization
	void Start()
	{
		point = targetll.transform.position;
		transform.LookAt(point);
	}

	public void Rotate(float rotateLeftRight, float rotateUpDown, bool isPlayer, bool roll)
	{

		useUpdate = false;
		
		float speed = 0;
		
		if (isPlayer)
			speed = 0.5f;
		else
			speed = 0.25f;
		
		Vector3 up = cam.transform.TransformDirection (Vector3.up);
		Vector3 right = cam.transform.TransformDirection (Vector3.right);
		
		Vector3 localUp = transform.InverseTransformDirection(up);
		Vector3 localRight = transform.InverseTransformDirection(right);
		
		// Converting the camera's up and right into this transform's local space makes drag
		// directions follow the screen, and dividing by localScale.x slows rotation as the scale
		// grows.
		rotateBy = Quaternion.AngleAxis((rotateLeftRight/gameObject.transform.localScale.x) * speed, localUp) *
					Quaternion.AngleAxis((-rotateUpDown/gameObject.transform.localScale.x) * speed, localRight);
		
		// moveS turns targetll about the camera's right axis immediately, and roll reverses the
		// direction.
		if (!roll) {
			targetll.transform.Rotate(right, moveS * Time.deltaTime); 
		}
		if (roll) {
			targetll.transform.Rotate(-right, moveS * Time.deltaTime); 
		}

		
		newDeltaObtained = true;
	}
	void MovedCamera()
	{

		point = targetll.transform.position;
		transform.LookAt(point);
	}

	void Update()
	{

		if (Input.GetKeyDown("space")) 
		{
			MovedCamera();
		}
		
		if(newDeltaObtained)
        {
            // Applied once per Rotate call; clearing the flag stops the same delta from being
            // applied again next frame.
            targetll.gameObject.transform.localRotation *= rotateBy;
            newDeltaObtained = false;
        }	

		
		if (TouchInput) 
		{

			if(move>0)
			{

			// The decrement comes before use, so a move of 3 rotates by 2, 1 and 0 on the next
			// three frames, then stops.
			move--;
				// An axisR of 2, or any value not listed, uses up move without rotating anything.
				switch( axisR )
				{					
					case 0: 
			transform.RotateAround(point, new Vector3(0, 1, 0), move* Time.deltaTime*speedMod);
					break;
					case 1: 
							targetll.transform.Rotate(Vector3.up, move* Time.deltaTime, Space.World); 
						break;
					case 2: 
						break;
					case 3: 
							targetll.transform.Rotate(Vector3.left, move* Time.deltaTime, Space.World); 
							break;
					case 4: 
							targetll.transform.Rotate(Vector3.down, move* Time.deltaTime, Space.World); 
							break;
					case 5: 
							targetll.transform.Rotate(Vector3.right, move* Time.deltaTime, Space.World); 
							break;
					case 7: 
							
							Rotate( 0.1f, 0, false, false);
							break;
					case 8: 
							Rotate( 0.1f, 0, false, true);
							break;
				}
				Debug.Log("trotateX"+targetll.transform.eulerAngles.x);
				Debug.Log("trotateY"+targetll.transform.eulerAngles.y);
				Debug.Log("trotateZ"+targetll.transform.eulerAngles.z);
			}

		}

     }

}
