/*
 * Drives the launch and reset flow through static flags that other scripts read. Static callers
 * request a reset through mportrait, and Update moves that request into the instance field
 * portrait. In landscape with the start button active, the code sets launch and oStatCheck 2. A
 * portrait reset clears SpaceTimeBubble, returns to scene 0 and loads be2 asynchronously. Escape
 * while playing resets the same state and quits.
 */
using UnityEngine;
using System.Collections;

public class camera_orientation : MonoBehaviour {

	public static bool launch = false;
	public bool launchPub;
	public static bool dual;
	public bool dualp;
	public static bool mplay;
	public bool playing;
	public static bool mportrait;
	public bool portrait;
	public bool pubInitate;

	public int oStatCheck;

	public static bool mono;


	// Use this for initialization
	void Start () {
			
	}
	IEnumerator loadScene()
	{
		AsyncOperation async = Application.LoadLevelAsync("be2");
		yield return async;
		Debug.Log("Loading complete");
	}
	
	/// <summary>
	/// Only state 1 does anything: it queues a portrait reset for the next Update. State 0 leaves
	/// the flag as it was rather than clearing it.
	/// </summary>
	public static void resetMenu(int state) //yes state 1, no state 0
	{
		if (state == 1) {
			mportrait = true;
		} 
	}
	public void resetMenuP(int state) //yes state 1, no state 0
	{
		if (state == 1) {
			mportrait = true;
		} 
	}

	/// <summary>
	/// On pause, the same shared state is reset as in the portrait path, but no scene is loaded.
	/// oStatCheck 0 then blocks the portrait and Escape paths until a launch sets it to 2 again.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) {
			// pausing the app, save data if needed
			launch = false;
			portrait = false;
			UI_Select.UI_set (70);
			androidButtons.camOrient("portrait");
				
			//playzone assets
			SpaceTimeBubble.ccount = 0.0f;
			SpaceTimeBubble.stepMemory = 0.0f;
			SpaceTimeBubble.RouteB = 1;
			changeSceneManager.sceneInt = 0;
			SpaceTimeBubble.Statis = true;
			oStatCheck = 0;

		}
	}

	public void Load_m_Menu(){
		StartCoroutine (loadScene());
	}

	/// <summary>
	/// Values other than 0 and 1 set oStatCheck without touching mportrait. A value of 2 or more
	/// enables the Escape and rotate-to-portrait paths.
	/// </summary>
	public void oStatCheckIncrement(int num){
		oStatCheck = num;
		if (oStatCheck == 1) {
			mportrait = true;
		}
		if (oStatCheck == 0) {
			mportrait = false;
		}

	}
	// Update is called once per frame
	void Update () {

		// mportrait is a one-frame request: it is copied into portrait and cleared, which lets a
		// static caller trigger this instance's reset.
		if (mportrait == true) {
			portrait = true;
			mportrait = false;
		}
		if (pubInitate == true) {
			UI_Select.buttonInitate = true;
		}
		// This block needs oStatCheck above 0 and sets it to 0 itself, so it runs once per launch.
		if (portrait == true && oStatCheck > 0) {

			SpaceTimeBubble.ccount = 0.0f;
			SpaceTimeBubble.stepMemory = 0.0f;
			SpaceTimeBubble.RouteB = 1;
			changeSceneManager.sceneInt = 0;
			SpaceTimeBubble.Statis = true;
			oStatCheck = 0;
				
			Load_m_Menu ();
			portrait = false;
			launch = false;
			UI_Select.UI_set(1);//mono case camera Portrait OverlayUI
			UI_Select.buttonInitate = false;
		}

		if (Input.GetKeyDown(KeyCode.Escape) && oStatCheck > 1) {
			androidButtons.camOrient("portrait");

			SpaceTimeBubble.ccount = 0.0f;
			SpaceTimeBubble.stepMemory = 0.0f;
			SpaceTimeBubble.RouteB = 1;
			changeSceneManager.sceneInt = 0;
			SpaceTimeBubble.Statis = true;
			oStatCheck = 0;

			portrait = false;
			launch = false;
			Application.Quit();
		}

		// Turning to portrait during play only sets portrait. The reset itself happens on the next
		// frame, at the check above.
		if (Input.deviceOrientation == DeviceOrientation.Portrait && changeSceneManager.sceneInt > 0 && oStatCheck > 1) {
				portrait = true;
		} 
	
		// launch is true only on frames where the device reports LandscapeLeft with buttonInitate
		// set. Every other frame clears it, unless launchPub below sets it again.
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && UI_Select.buttonInitate == true) {
					SpaceTimeBubble.Statis = false;
					oStatCheck = 2;
					launch = true;
					UI_Select.dual = dualp;
					mplay = playing;
		} else {
					launch = false;
		}

		if (launchPub == true && UI_Select.buttonInitate == true) {
			launch = launchPub;
			SpaceTimeBubble.Statis = false;
			oStatCheck = 2;
				
		}

	}
}
