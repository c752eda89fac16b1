/*
 * Plays a full-screen movie on start, choosing the file by camera_orientation.mono. Also offers
 * LoadAR, which loads the be2 scene and sets UI state 19. rebootApp only records playstage.
 */
using UnityEngine;
using System.Collections;

public class videoPlayer : MonoBehaviour {

	private string movPath = "Models_Eyes_open_with_fade.mp4";
	private string movPath2 = "Models Eyes open stereo.mp4";
	public static bool camswitch = false;
	public GameObject ui;
	public GameObject uim;
	public int resart = 0;
	public int playstage;

		// Use this for initialization
	void Start () {

		videoCall();


	}

			
	void videoCall(){

		// Stops this component's coroutines first, so repeated calls do not run two playbacks at
		// once.
		StopAllCoroutines();
		if (!camera_orientation.mono) {
			StartCoroutine ("PlayStreamingVideo", movPath);
		} else {
			StartCoroutine ("PlayStreamingVideo", movPath2);
		}

		Debug.Log ("Camera Video Video.");
		Debug.Log (" timer called from start.");
		
	}

	IEnumerator PlayStreamingVideo(string url) {


		Screen.orientation = ScreenOrientation.LandscapeLeft;

		// Unity pauses while this movie plays, so the lines after the yield run once playback has
		// ended.
		Handheld.PlayFullScreenMovie(url, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFill);
		
		yield return new WaitForEndOfFrame();
		camswitch = true;
		Debug.Log("Video playback completed.");
		Debug.Log("ui show .");
		Debug.Log("ui show .");

		// Both branches reset camswitch, so it is true only briefly after playback, before the
		// coroutine finishes.
		if (!camera_orientation.mono) {
			camswitch = false;
		} else {

			camswitch = false;
		}

	}

	public void rebootApp(int num){
		Debug.Log("rebootApp");
		if(num==1)
			playstage = 1;

	}
	// Update is called once per frame
	void Update () {
		if (Input.deviceOrientation == DeviceOrientation.Portrait && playstage == 1) { 
		}
	}

	IEnumerator loadScene() {
		// Even a zero-second wait yields at least one frame before the level loads.
		yield return new WaitForSeconds(0f);
		Application.LoadLevel("be2");
		
		Debug.Log("Loading complete");
		
	}

	public void LoadAR() {
			Debug.Log("call loadScene");
			StartCoroutine ("loadScene");
		    Debug.Log("loadScene called");
		    // Runs before be2 loads, because loadScene yields first.
		    UI_Select.UI_set(19);
	}
	IEnumerator timer(float t) {
		yield return new WaitForSeconds(t);
		
		Debug.Log("timer completed.");
		StopCoroutine ("timer");
		// After waiting t seconds, hands off to LoadAR to load be2 and set UI state 19.
		LoadAR();

	}



}
