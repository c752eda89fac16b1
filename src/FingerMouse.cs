/*
 * Holds direction and speed fields plus a helper returning Mathf.Sign of nr1 minus nr2, so equal
 * inputs give 1.
 */
using UnityEngine;

public class FingerMouse : MonoBehaviour
{
	public int direct;
	public static float speed;
	public float velocity=0;
	public static int direction=0;

	public GameObject bird;
	public float FindDifference (float nr1, float nr2) {
		
		return Mathf.Sign(nr1 - nr2);
	}
}
