/*
 * Switches between a mono view (the main camera pair) and a binocular view (the first and second
 * camera pairs), and picks the matching overlay through UI_Select. The static pdual choice, set by
 * ui_listener, and camera_orientation.launch decide which launch view Update applies. The playing
 * flag makes sure the view is applied only once per choice. CameraSelect maps a mode number to a
 * camera set and overlay. Some modes also start play or load a scene.
 */
using UnityEngine;

public class camera_select : MonoBehaviour {
	public Camera firstCam;
	public Camera secondCam;
	public Camera mainCam;
	public Camera firstCamNear;
	public Camera secondCamNear;
	public Camera mainCamNear;
	public bool playing;
	public bool dual;
	public static bool pdual;

	static int ui_num_listener = 0;

	/// <summary>
	/// This clears playing, so the next frame on which launch is set reapplies the chosen view.
	/// </summary>
	public void ui_listener(bool binocular) //Called within Overlay UI button ScriptableCommand that commands the Camera to switch views
	{
		pdual = binocular;
		playing = false;
	}

	void Update () {
		// playing stays true until ui_listener clears it, even if launch drops later.
		if(camera_orientation.launch == true && pdual == true && playing == false)//
		{ CameraSelect(30); playing = true; }//launchmenu binocular
		if(camera_orientation.launch == true && pdual == false && playing == false)//
		{ CameraSelect(32); playing = true; }//launchmenu mono
		// There is no guard here, so while videoPlayer.camswitch stays true, all cameras are
		// turned off again every frame.
		if (videoPlayer.camswitch == true) { CameraSelect (52); }
		}

	/// <summary>
	/// Modes 0, 1, 5, 8, 9 and 32 enable the main pair, and modes 2, 30 and 70 enable the first and
	/// second pairs. Mode 52 disables every camera and mode 10 loads a scene. Any unmatched number
	/// does nothing.
	/// </summary>
	public void CameraSelect(int monoOrBinocular){
		switch (monoOrBinocular) {
			case 0:
				//parentOfAll
				mainCam.enabled = true;
				firstCam.enabled = false;
				secondCam.enabled = false;
				//parentOfAll
				mainCamNear.enabled = true;
				firstCamNear.enabled = false;
				secondCamNear.enabled = false;

				UI_Select.UI_set(1);//mono case camera Overlay UI
				break;
			case 1:
				//parentOfAll
				mainCam.enabled = true;
				firstCam.enabled = false;
				secondCam.enabled = false;
				//parentOfAll
				mainCamNear.enabled = true;
				firstCamNear.enabled = false;
				secondCamNear.enabled = false;
				UI_Select.UI_set(0);
				break;
			case 2:
				//parentOfAll
				mainCam.enabled = false;
				firstCam.enabled = true;
				secondCam.enabled = true;
				//parentOfAll
				mainCamNear.enabled = false;
				firstCamNear.enabled = true;
				secondCamNear.enabled = true;
				UI_Select.UI_set(0);
				break;
			case 70:
				//parentOfAll
				mainCam.enabled = false;
				firstCam.enabled = true;
				secondCam.enabled = true;
				//parentOfAll
				mainCamNear.enabled = false;
				firstCamNear.enabled = true;
				secondCamNear.enabled = true;
				UI_Select.UI_set(70);//Touch prompters
				break;

			case 5:
				//parentOfAll
				mainCam.enabled = true;
				firstCam.enabled = false;
				secondCam.enabled = false;
				//parentOfAll
				mainCamNear.enabled = true;
				firstCamNear.enabled = false;
				secondCamNear.enabled = false;
				UI_Select.UI_set(2);//Exit menu
				break;
			case 9:
				//parentOfAll
				mainCam.enabled = true;
				firstCam.enabled = false;
				secondCam.enabled = false;
				//parentOfAll
				mainCamNear.enabled = true;
				firstCamNear.enabled = false;
				secondCamNear.enabled = false;
				UI_Select.UI_set (9);//mono case camera Overlay UI
				break;

			case 8:
				//parentOfAll
				mainCam.enabled = true;
				firstCam.enabled = false;
				secondCam.enabled = false;
				//parentOfAll
				mainCamNear.enabled = true;
				firstCamNear.enabled = false;
				secondCamNear.enabled = false;
				UI_Select.UI_set (8);//mono and last tickmark within the drill down
				break;

			// This loads be2 synchronously and leaves the cameras as they are.
			case 10://reload to main menu scene
					Debug.Log("HHHMHMHMHMH");
					Application.LoadLevel ("be2");
			break;

			// Modes 30 and 32 also start play. They clear SpaceTimeBubble.Statis, reset RouteB,
			// and set the shared scene number to 1, which changeSceneManager turns into the
			// outside route. If launch has already dropped, nothing happens.
			case 30: //binocular
				if (camera_orientation.launch == true) {
					//parentOfAll
					SpaceTimeBubble.Statis = false;
					changeSceneManager.sceneInt = 1;
					SpaceTimeBubble.RouteB = 1;

					mainCam.enabled = false;
					firstCam.enabled = true;
					secondCam.enabled = true;
					//parentOfAll
					mainCamNear.enabled = false;
					firstCamNear.enabled = true;
					secondCamNear.enabled = true;
					UI_Select.UI_set(0);
				}
				break;
			case 32: //mono
				if (camera_orientation.launch == true) {
					//parentOfAll
					SpaceTimeBubble.Statis = false;
					changeSceneManager.sceneInt = 1;
					SpaceTimeBubble.RouteB = 1;

					mainCam.enabled = true;
					firstCam.enabled = false;
					secondCam.enabled = false;
					//parentOfAll
					mainCamNear.enabled = true;
					firstCamNear.enabled = false;
					secondCamNear.enabled = false;
					UI_Select.UI_set(0);
				}
				break;

		// Every camera is disabled, so only what UI_set(29) shows stays on screen.
		case 52:
			mainCam.enabled = false;
			firstCam.enabled = false;
			secondCam.enabled = false;
			//parentOfAll
			mainCamNear.enabled = false;
			firstCamNear.enabled = false;
			secondCamNear.enabled = false;
			UI_Select.UI_set(29);////actual reprompt user, bc playing with other apps
			break;
		}
	}
}
