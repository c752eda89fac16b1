/*
 * Each frame, shows or hides the cut objects and birdSwitch from SpaceTimeBubble.catcall: 1 shows
 * cutflickd and 4 shows cutflicks, both hiding birdSwitch, while 0 shows birdSwitch again; nothing
 * here hides either cut object.
 */
using UnityEngine;

public class CutFlix : MonoBehaviour {

	public int cutflick;
	public GameObject cutflickd;
	public GameObject cutflicks;
	public GameObject birdSwitch;
	// Use this for initialization
	void Start () {


		
	
	}
	
	// Update is called once per frame
	void Update () {

	if (SpaceTimeBubble.catcall==1) {
			cutflickd.SetActive (true);
			birdSwitch.SetActive (false);
			Debug.Log ("called");
		}
	if (SpaceTimeBubble.catcall==0) {
		birdSwitch.SetActive(true);
	}
	if (SpaceTimeBubble.catcall==4) {
			birdSwitch.SetActive (false);
			cutflicks.SetActive (true);
			Debug.Log ("called");
		}


	
	}
}
