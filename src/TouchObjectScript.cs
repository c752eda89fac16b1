/*
 * Logs a message when OnTouchDown calls ApplyForce for the exit object.
 */
using UnityEngine;

public class TouchObjectScript : MonoBehaviour {
	
	void Update () {
	
	}
	
	public void ApplyForce () {
		Debug.Log("Touch Occured");
	}
}
