/*
 * Chooses the active UI panels, sound objects and screen orientation from one static state string,
 * scene_set_ui. The string is set by UI_set, which SpaceTimeBubble's timers call, by the button
 * handler UI_m_d, and by the countdown in refreshScene. Each Update runs refreshScene, then picks
 * the sound from the scene and ccount. While selectable is true, it applies a default canvas
 * choice. It then applies the layout for the current state, and the later blocks win. It also
 * resets SpaceTimeBubble and changeSceneManager statics on quit or restart.
 */
using UnityEngine;

public class UI_Select : MonoBehaviour {
	
	public GameObject Canvas3;
	public GameObject Canvas2;
	public GameObject cDirect1;
	public GameObject cDirect2;
	public GameObject sPLASH;
	public GameObject returnMenu;
	public GameObject arEgg;
	public GameObject blank;
	public GameObject UI;
	public GameObject UIM;
	public GameObject outSound;
	public GameObject inSound;


	
	/// <summary>
	/// Frames left in the refreshScene countdown: 20 for the first run and 10 after that.
	/// </summary>
	public int count = 20;
	
	/// <summary>
	/// Once false, the default canvas choice and the off states stop being applied; nothing in this
	/// class sets it back to true.
	/// </summary>
	public static bool selectable = true;

	/// <summary>
	/// Static so that the static UI_set can change it; every instance shares one state.
	/// </summary>
	static string scene_set_ui;
	public bool timer;

	public static bool portrait;
	public static bool mono;
	public static bool dual;
	public static bool buttonInitate;
	/// <summary>
	/// Holds the last code passed to UI_set, even a code that matches no case.
	/// </summary>
	public static int monoORSter;

	public int switchB;

	// Use this for initialization
	void Start () {

	
	}

	/// <summary>
	/// Code 0 sets dual from switchB (1 gives false, 2 gives true, other values leave it). Code 3
	/// shows "on" and runs refreshScene once. Codes 4 and 5 clear and set buttonInitate. Code 6
	/// returns to "original". Other codes do nothing.
	/// </summary>
	public void UI_m_d(int UI_sel){

		if (UI_sel == 0){
			if(switchB == 1){dual = false;}
			if(switchB == 2){dual = true;}
		}
		if(UI_sel == 3 ){scene_set_ui = "on";
		refreshScene();
		}
		
		if (UI_sel == 4){
		buttonInitate = false;
		}
		
		if (UI_sel == 5){
		buttonInitate = true;
		}
		
		if (UI_sel == 6){
		scene_set_ui = "original";
		}
	}

	public void ButtonSelect(){
	Handheld.Vibrate();
		
	}

	/// <summary>
	/// Unlisted codes such as 3 or 50 leave the state as it was; codes 8 and 9 also set
	/// camera_orientation.mono.
	/// </summary>
	public static void UI_set(int sceneUI){
	

		switch(sceneUI)
		{
		case 0:
		scene_set_ui = "off";
		break;
		case 1:
		scene_set_ui = "original";
		break;
		
		case 2:
		scene_set_ui = "two";
		break;
		
		case 5:
   		scene_set_ui = "splash";
		break; 

		case 8:
		scene_set_ui = "cDirect1";
		camera_orientation.mono = true;
		break;
		
		case 9:
		scene_set_ui = "cDirect2";
		camera_orientation.mono = false;
		break;
		

			case 19:
			scene_set_ui = "returnMenu";
			Debug.Log("Returned" + scene_set_ui);

			break;


			case 29:
			scene_set_ui = "blank";

			break;
		
		case 39:
			scene_set_ui = "monoUI";
			
			break;

		case 49:
			scene_set_ui = "stereoUI";

			break;

		case 60:
			scene_set_ui = "arEgg";
		break;
			
			case 70:
			scene_set_ui = "off_portrait";
			break;
			

		}
		monoORSter = sceneUI;
	}
	
	/// <summary>
	/// Escape resets the shared route state to a frozen start before quitting, so where
	/// Application.Quit is ignored, as in the editor, play continues from there.
	/// </summary>
	public void refreshScene(){
		// android Return button.
		if (Input.GetKeyDown(KeyCode.Escape)){
			timer = true;
			SpaceTimeBubble.ccount = 0;
			SpaceTimeBubble.stepMemory = 0;
			SpaceTimeBubble.RouteB = 1;
			changeSceneManager.sceneInt = 0;
			SpaceTimeBubble.Statis = true;
			Application.Quit();
			
		}

		// While portrait is true, this runs on every call: it re-zeroes ccount and sets the
		// countdown flag again, so the route stays at its start.
		if(portrait){

			changeSceneManager.sceneInt = 1;
			SpaceTimeBubble.ccount = 0;
			SpaceTimeBubble.RouteB = 1;


			timer = true;
		}

	// Example: with count 20 and timer true, 20 calls bring count to 0. Movement then freezes, the
	// state becomes "on" and count is set to 10 for the next run.
	if(timer && count > 0){count --;}
	
	if(timer && count < 10){}
	
	if(timer && count < 1)
	{
	
		SpaceTimeBubble.Statis = true;
		
		timer = false;
		count = 10;
		scene_set_ui = "on";
		
	}

	}

	void cleanUP(){
	}

	void Update () {

		refreshScene();

		if(changeSceneManager.sceneInt == 1)
		{
			outSound.SetActive(true);
			inSound.SetActive(false);
		}
		// The inside sound starts only once ccount passes 3.00477 in scene two; before that the
		// last choice remains.
		if(changeSceneManager.sceneInt == 2  && SpaceTimeBubble.ccount > 3.00477)
		{
			outSound.SetActive(false);
			inSound.SetActive(true);
		}
		if (selectable == true){
		if(PlayerPrefs.HasKey("foundQueenTwo")){
		}
			
		// GetInt gives 0 for a missing key, so Canvas2 is the default. Both branches set videoCll
		// true every frame, which lets SpaceTimeBubble's timers start whenever its route reaches
		// the end.
		if(PlayerPrefs.GetInt("foundQueenTwo") > 1){
		Canvas3.SetActive(true);
		Canvas2.SetActive(false);
		blank.SetActive(false);
		arEgg.SetActive(false);
		SpaceTimeBubble.videoCll = true;
			androidButtons.camOrient ("portrait");}
		else{
		Canvas2.SetActive(true);
		Canvas3.SetActive(false);
		cDirect2.SetActive(false);
		cDirect1.SetActive(false);
		sPLASH.SetActive(false);
		blank.SetActive(false);
		arEgg.SetActive(false);
			SpaceTimeBubble.videoCll = true;
		androidButtons.camOrient ("portrait");}
		
		// "off" hides every panel and turns to landscape; clearing selectable stops this whole
		// block from running again.
		if(scene_set_ui == "off")
			{
			Canvas2.SetActive(false);
			Canvas3.SetActive(false);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			blank.SetActive(false);
			UIM.SetActive(false);
			UI.SetActive(false);
			arEgg.SetActive(false);
			androidButtons.camOrient ("landscape");

			selectable = false;
			}
		
		// Changed to "original" within this frame, so the original block below applies at once
		// when foundQueenTwo is above 1.
		if(scene_set_ui == "off_portrait")
		{
			scene_set_ui = "original";
			androidButtons.camOrient ("portrait");
			selectable = false;
		}
		}
	
				
		// These blocks run after the defaults above, so the one matching the state overrides them
		// for this frame.
		if(scene_set_ui == "on")
		{
			Canvas2.SetActive(false);
			Canvas3.SetActive(true);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			blank.SetActive(false);
			arEgg.SetActive(false);
			SpaceTimeBubble.videoCll = true;
				androidButtons.camOrient ("portrait");
		}
		
		if(scene_set_ui == "two")
		
		{
		Canvas2.SetActive(true);
		Canvas3.SetActive(false);
		cDirect2.SetActive(false);
		cDirect1.SetActive(false);
		sPLASH.SetActive(false);
		blank.SetActive(false);
		arEgg.SetActive(false);
		androidButtons.camOrient ("portrait");
		}
	
		if(scene_set_ui == "splash")
		{
		Canvas2.SetActive(false);
		Canvas3.SetActive(false);
		cDirect2.SetActive(false);
		cDirect1.SetActive(false);
		sPLASH.SetActive(true);
		arEgg.SetActive(false);
		blank.SetActive(false);				
				androidButtons.camOrient ("portrait");
	
		}
		
		if(scene_set_ui == "cDirect1")
		{
		Canvas2.SetActive(false);
		Canvas3.SetActive(false);
		cDirect1.SetActive(true);
		cDirect2.SetActive(false);
		sPLASH.SetActive(false);
		blank.SetActive(false);
		arEgg.SetActive(false);
				androidButtons.camOrient ("portrait");
	
		}
		
		if(scene_set_ui == "cDirect2")
		{
		Canvas2.SetActive(false);
		Canvas3.SetActive(false);
		cDirect2.SetActive(true);
		cDirect1.SetActive(false);
		sPLASH.SetActive(false);
		blank.SetActive(false);
				androidButtons.camOrient ("portrait");
		
		}
		

		// With one find or none, "original" applies nothing here and leaves whatever the block
		// above set.
		if(scene_set_ui == "original" && PlayerPrefs.GetInt("foundQueenTwo") > 1)
		{ 
			Canvas2.SetActive(false);
			Canvas3.SetActive(true);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			blank.SetActive(false);
			arEgg.SetActive(false);
			SpaceTimeBubble.videoCll = true;
			inSound.SetActive(false);
			outSound.SetActive(false);
			androidButtons.camOrient ("portrait");
		}
		

		if(scene_set_ui == "returnMenu")
		{
			Canvas2.SetActive(false);
			Canvas3.SetActive(false);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			blank.SetActive(false);
			arEgg.SetActive(false);
			androidButtons.camOrient ("portrait");
			returnMenu.SetActive(true);
		}

		if(scene_set_ui == "blank")
		{
			Canvas2.SetActive(false);
			Canvas3.SetActive(false);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			blank.SetActive(true);
			arEgg.SetActive(false);
			androidButtons.camOrient ("portrait");
			returnMenu.SetActive(false);
		}

		// The mono and stereo layouts leave blank and the screen orientation as they were.
		if(scene_set_ui == "monoUI")
		{
			Canvas2.SetActive(false);
			Canvas3.SetActive(false);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			UIM.SetActive(false);
			UI.SetActive(true);
			arEgg.SetActive(false);
			returnMenu.SetActive(false);
		}

		if(scene_set_ui == "stereoUI")
		{
			Canvas2.SetActive(false);
			Canvas3.SetActive(false);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			UIM.SetActive(true);
			UI.SetActive(false);
			arEgg.SetActive(false);
			returnMenu.SetActive(false);
		}


		if(scene_set_ui == "arEgg" && PlayerPrefs.GetInt("foundQueenTwo") <= 2)
		{
			Canvas2.SetActive(false);
			Canvas3.SetActive(false);
			cDirect2.SetActive(false);
			cDirect1.SetActive(false);
			sPLASH.SetActive(false);
			UIM.SetActive(false);
			UI.SetActive(false);
			arEgg.SetActive(true);
			androidButtons.camOrient ("portrait");
			returnMenu.SetActive(false);
		}
		
		// After more than two finds, the egg state falls back to "original"; that block sits
		// above, so it takes effect on the next frame.
		if(scene_set_ui == "arEgg" && PlayerPrefs.GetInt("foundQueenTwo") > 2)
		{
			scene_set_ui = "original";

		}
		

		
	}
}
