/*
 * The static press sets a flag that Update polls every frame, and a log line is written only while
 * the flag equals 1.
 */
using UnityEngine;

public class buttonListener : MonoBehaviour {
	public static int pressed = 0;
	// Use this for initialization
	void Start () {
	
	}

	public static void press(int state){

	pressed = state;	
	
	}
	
	void pressedEvent () {
		if(pressed == 1){
		Debug.Log ("Pressed"+ pressed);
		}
	}

	void Update () {
		pressedEvent();
	}
}
