/*
 * Flies the object through the waypoint array that changeSceneManager supplies. It moves only on
 * frames where the requested and current scene numbers agree and the scene is above 0. Within 0.1
 * units of the current waypoint, it advances the index and asks mileStone for a cap. It clamps the
 * index to that cap, then publishes the next waypoint.
 */
using UnityEngine;

public class followWayp : MonoBehaviour {
	public static Transform[] ConWArr;
	private int currentIndex = 0;
	public float moveSpeed = 4f;
	public static float flightSpeed;
	private float miniDistance = 0.1f;
	private Vector3 direction;
	private Vector3 moveVector;
	private float t =0;
	public static int destination;

	void Start(){
		flightSpeed = moveSpeed;
		currentIndex = 0;
	}
	// Update is called once per frame
	void Update () {//The bird can travel only when the transition is completed
		// Float Random.Range includes both ends, so with the default moveSpeed of 4 the bird speed
		// varies between 3 and 4 each frame.
		TBird_Transform.bird_f_speed = Random.Range(flightSpeed - 1.0f,flightSpeed);
		if (changeSceneManager.currentScene == changeSceneManager.sceneInt) {
			if (changeSceneManager.sceneInt > 0) {
				MoveTowardWaypoint ();
			}
			if (Vector3.Distance (changeSceneManager.currentWaypoint.transform.position, transform.position) < miniDistance) {
				currentIndex++;
				destination = mileStone.MileS_Progress (changeSceneManager.sceneInt, currentIndex, flightSpeed);
				// With a destination of 5, any index of 5 or more becomes 5, so ConWArr needs at
				// least destination + 1 elements.
				if (currentIndex > destination - 1) {
					currentIndex = destination;
				}
				changeSceneManager.currentWaypoint = ConWArr [currentIndex];
			}
		}
	}


	void MoveTowardWaypoint()
	{
		direction = changeSceneManager.currentWaypoint.transform.position - transform.position;
		moveVector = (direction.normalized) * flightSpeed * Time.deltaTime;
		transform.position += moveVector;

		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 4 * Time.deltaTime);
	}
}
