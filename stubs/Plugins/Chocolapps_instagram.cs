// Stand-in for the Instagram post plug-in: Instagram cannot be reached here, so it counts and logs
// each post asked for.
using UnityEngine;

public class Chocolapps_instagram {

	public static int posts;

	public static void PostInstagram() {
		posts++;
		Debug.Log("Post to Instagram");
	}
}
