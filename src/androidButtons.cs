using UnityEngine;

public class androidButtons : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// "landscape" sets LandscapeLeft, "portrait" sets Portrait, and any other string leaves the
	/// orientation unchanged.
	/// </summary>
	public static void camOrient(string pitch)
	{
		if (pitch == "landscape" ){
		Screen.orientation = ScreenOrientation.LandscapeLeft;
			}
		
		if (pitch == "portrait" ){
		Screen.orientation = ScreenOrientation.Portrait;
		}
	}

}
