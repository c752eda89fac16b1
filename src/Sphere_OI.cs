/*
 * Keeps, in a static string, the name of the last collider this trigger entered.
 */
using UnityEngine;

public class Sphere_OI : MonoBehaviour {

	public static string flightBoundary;
	
	void OnTriggerEnter(Collider other){
		flightBoundary = other.name;
	}
	
	void OnTriggerStay(Collider other){
		
	}
	void OnTriggerExit(Collider other){
		
	}
	
}
