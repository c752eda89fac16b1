/*
 * When any collider enters the trigger, stores this object's name, parsed as an integer, in
 * wCollision.
 */
using UnityEngine;
using System.Collections.Generic;

public class triggerd : MonoBehaviour {
	
	public static List<Waypos> waylist = new List<Waypos>();
	private int wCollision=0;
	
	void OnTriggerEnter (Collider other) {
		// int.Parse throws if the name is not an integer.
		wCollision = int.Parse(this.name);
	}
	
	void OnTriggerStay (Collider other) {
	}
	
	void OnTriggerExit (Collider other) {
	}
}
