/*
 * Holds the latest hit amount in a shared static, replacing any earlier value.
 */
using UnityEngine;

public class tap_register : MonoBehaviour {

	public static int hitD = 0;

	public static void NotedHits(int Amount){
		hitD = Amount;

	}

}
