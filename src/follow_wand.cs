/*
 * Each frame, moves the object toward the object named wayPoint, found once in Start, at speed
 * units per second without overshooting. It also copies that object's rotation exactly.
 */
using UnityEngine;

public class follow_wand : MonoBehaviour {
	GameObject wayPoint;
	Vector3 wayPointPos;
	public float speed = 9.970f;
	private float t =0;
	public Transform[] controlPath;


	// Use this for initialization
	void Start () {
		wayPoint = GameObject.Find ("wayPoint");
	}
	
	// Update is called once per frame
	void Update () {
		 wayPointPos = new Vector3(wayPoint.transform.position.x, wayPoint.transform.position.y, wayPoint.transform.position.z);
					transform.position = Vector3.MoveTowards (transform.position, wayPointPos, speed * Time.deltaTime);
					transform.rotation = Quaternion.Euler (wayPoint.transform.eulerAngles.x, wayPoint.transform.eulerAngles.y, wayPoint.transform.eulerAngles.z);
	
	}
}
