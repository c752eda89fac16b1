/*
 * Keeps a shared hit count, which each NotedHits call overwrites.
 */
using UnityEngine;

public class dHits : MonoBehaviour
{
	public static int hitD = 0;
	public static void NotedHits(int Amount)
	{
		hitD = Amount;
	}


}
