/*
 * Moves the object forward every frame at movementSpeed units per second, then keeps it inside a
 * box reaching 100 units from the origin on x and z and spanning heights 5 to 100.
 */
using UnityEngine;

public class ClampRotation : MonoBehaviour {


    public float movementSpeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



        transform.position += transform.forward * Time.deltaTime * movementSpeed;

        Vector3 safePos =  transform.position;
        Debug.Log(TBird_Transform.bird_inf_rot.y);
        Debug.Log(TBird_Transform.bird_inf_pos);
        ClampPositionFunct(100.0f, safePos);
		
	}
	    public void ClampPositionFunct(float maxDist, Vector3 curP)
    {
		
		
        Vector3 safePos = transform.position;
        safePos.x = Mathf.Clamp(curP.x, -maxDist, maxDist);
        safePos.y = Mathf.Clamp(curP.y, 5.0f, maxDist);
        safePos.z = Mathf.Clamp(curP.z, -maxDist, maxDist);
        transform.position = safePos;
    }
    /// <summary>
    /// Only the y angle is written back. Example with min -30, max 30 and around 0: y 50 minus 180
    /// is -130, wraps to 230, minus 180 is 50 and clamps to 30. Adding 180 twice then gives 390,
    /// the same as 30.
    /// </summary>
    public void ClampRotationFunct(float minAngle, float maxAngle, float clampAroundAngle = 0)
    {


        clampAroundAngle += 180;

        float xRot = transform.rotation.eulerAngles.x - clampAroundAngle;
        float yRot = transform.rotation.eulerAngles.y - clampAroundAngle;
        float zRot = transform.rotation.eulerAngles.z - clampAroundAngle;


        zRot = WrapAngle(zRot);
        zRot -= 180;
        zRot = Mathf.Clamp(zRot, minAngle, maxAngle);
        zRot += 180;

        yRot = WrapAngle(yRot);
        yRot -= 180;
        yRot = Mathf.Clamp(yRot, minAngle, maxAngle);
        yRot += 180;

        transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, yRot + clampAroundAngle, transform.rotation.eulerAngles.z);
    }
    /// <summary>
    /// Adds 360 until the angle is non-negative, then Mathf.Repeat maps it into 0 up to but not
    /// including 360, so -130 becomes 230.
    /// </summary>
    public float WrapAngle(float angle)
    {

        while (angle < 0)
        {
            angle += 360;                      
        }
        return Mathf.Repeat(angle, 360);
    }

  


}
