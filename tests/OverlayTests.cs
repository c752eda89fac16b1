/*
 * Checks the menu overlay components by setting shared static state (scene number, menu codes,
 * camera mode) or calling a button method, then stepping frames and asserting which objects are
 * active, the screen orientation, requested levels and played movies. Each test gets its component
 * through the Game base helpers, and canvas changes are read after an Engine.Frame call. Static
 * fields such as UI_Select.monoORSter and changeSceneManager.sceneInt carry values from one
 * component to another within a test.
 */
using UnityEngine;
using Xunit;

public class OverlayTests : Game {

	[Fact]
	public void OverlayStatesDriveCanvasesSoundAndOrientation() {
		UI_Select ui = Wired<UI_Select>("UI_Select");
		// With scene 1 and no menu code set, one frame shows Canvas2 and the outside sound but not
		// Canvas3, in portrait.
		changeSceneManager.sceneInt = 1;
		Engine.Frame(0.1f);
		Assert.True(ui.Canvas2.activeSelf);
		Assert.False(ui.Canvas3.activeSelf);
		Assert.True(ui.outSound.activeSelf);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);

		// UI_set is static, so it changes shared state. Code 0 hides both Canvas2 and the UI root
		// and turns the screen to landscape left.
		UI_Select.UI_set(0);
		Engine.Frame(0.1f);
		Assert.False(ui.Canvas2.activeSelf);
		Assert.False(ui.UI.activeSelf);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);

		// Button 3 brings Canvas3 back and returns to portrait.
		ui.UI_m_d(3);
		Engine.Frame(0.1f);
		Assert.True(ui.Canvas3.activeSelf);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);

		// Code 60 shows the AR egg and hides Canvas3.
		UI_Select.UI_set(60);
		Engine.Frame(0.1f);
		Assert.True(ui.arEgg.activeSelf);
		Assert.False(ui.Canvas3.activeSelf);
	}

	[Fact]
	public void SavedFindsPickCanvas3AfterARestart() {
		// The find stored by setARegg(2) must outlast Engine.Reset: after the restart the first
		// frame picks Canvas3 over Canvas2.
		setAR.setARegg(2);
		Engine.Reset();
		UI_Select ui = Wired<UI_Select>("UI_Select");
		Engine.Frame(0.1f);
		Assert.True(ui.Canvas3.activeSelf);
		Assert.False(ui.Canvas2.activeSelf);
	}

	[Fact]
	public void ButtonsAndEscapeSetTheMenuState() {
		UI_Select ui = Wired<UI_Select>("UI_Select");
		// switchB is preset to 2 before button 0, which then sets dual at once, without a frame.
		ui.switchB = 2;
		ui.UI_m_d(0);
		Assert.True(UI_Select.dual);
		// Buttons 5 and 4 set and clear buttonInitate, again with no frame needed.
		ui.UI_m_d(5);
		Assert.True(UI_Select.buttonInitate);
		ui.UI_m_d(4);
		Assert.False(UI_Select.buttonInitate);
		ui.ButtonSelect();
		Assert.Equal(1, Handheld.vibrations);

		// Escape from scene 2 on route 7 quits, puts the route back to 1 and the scene to 0, sets
		// Statis and starts a timer. Two seconds later the timer is off and Canvas3 shows.
		SpaceTimeBubble.RouteB = 7;
		changeSceneManager.sceneInt = 2;
		SpaceTimeBubble.Statis = false;
		Input.PressKey(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.True(Application.quitRequested);
		Assert.Equal(1, SpaceTimeBubble.RouteB);
		Assert.Equal(0, changeSceneManager.sceneInt);
		Assert.True(SpaceTimeBubble.Statis);
		Assert.True(ui.timer);
		Run(2, 0.1f);
		Assert.False(ui.timer);
		Assert.True(ui.Canvas3.activeSelf);
	}

	[Fact]
	public void SplashGoesToStateTwoAfterFourSeconds() {
		splash intro = Add<splash>("splash");
		intro.myTime = Object("myTime");
		// After 3.9 s myTime is hidden but monoORSter is not yet 2. After a further 0.3 s (4.2 s
		// in all) it is, so the switch falls between those two times.
		Run(3.9f, 0.1f);
		Assert.False(intro.myTime.activeSelf);
		Assert.NotEqual(2, UI_Select.monoORSter);
		Run(0.3f, 0.1f);
		Assert.Equal(2, UI_Select.monoORSter);
	}

	[Fact]
	public void InstructionPanelsFollowTheAcceptedCodes() {
		instruct_UI panels = Wired<instruct_UI>("instruct");
		Engine.Frame(0.1f);
		Assert.True(panels.instruct_1.activeSelf);
		Assert.False(panels.shot.activeSelf);
		panels.UI_Button_State(23);
		Engine.Frame(0.1f);
		Assert.True(panels.instruct_2.activeSelf);
		Assert.False(panels.instruct_1.activeSelf);
		// Code 15 is not accepted: interactionU keeps the earlier 23.
		panels.UI_Button_State(15);
		Assert.Equal(23, instruct_UI.interactionU);
		panels.UI_Button_State(4);
		Engine.Frame(0.1f);
		Assert.True(panels.shot.activeSelf);
		Assert.False(panels.instruct_2.activeSelf);

		// Escape requests level "be2". Code 30 then requests level "0".
		Input.PressKey(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.Equal("be2", Application.requestedLevel);
		panels.UI_Button_State(30);
		Engine.Frame(0.1f);
		Assert.Equal("0", Application.requestedLevel);
	}

	[Fact]
	public void ArCameraCanvasesFollowTheNumber() {
		Ar_Cam_UI ui = Wired<Ar_Cam_UI>("arCam");
		// Canva5 is the default; code 1 swaps to Canva4, and code 2 hides both.
		Engine.Frame(0.1f);
		Assert.True(ui.Canva5.activeSelf);
		Assert.False(ui.Canva4.activeSelf);
		Ar_Cam_UI.UI_set_Ar_cam_On(1);
		Engine.Frame(0.1f);
		Assert.True(ui.Canva4.activeSelf);
		Assert.False(ui.Canva5.activeSelf);
		Ar_Cam_UI.UI_set_Ar_cam_On(2);
		Engine.Frame(0.1f);
		Assert.False(ui.Canva4.activeSelf);
		Assert.False(ui.Canva5.activeSelf);
		// Code 7 is ignored, so tNum keeps the last accepted value, 2.
		Ar_Cam_UI.UI_set_Ar_cam_On(7);
		Assert.Equal(2, Ar_Cam_UI.tNum);

		// Menu 2 reopens Canva5. Menu 3 followed by menu 1 ends with "be2" requested.
		ui.Open_m_menu(2);
		Engine.Frame(0.1f);
		Assert.True(ui.Canva5.activeSelf);
		ui.Open_m_menu(3);
		ui.Open_m_menu(1);
		Engine.Frame(0.1f);
		Assert.Equal("be2", Application.requestedLevel);
	}

	[Fact]
	public void IntroVideoPlaysTheFilmForTheMode() {
		videoPlayer video = Wired<videoPlayer>("video");
		// In the default mode the fade film plays in landscape left and camswitch stays false.
		Engine.Frame(0.1f);
		Assert.Equal("Models_Eyes_open_with_fade.mp4", Handheld.playedMovie);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.False(videoPlayer.camswitch);

		// With camera_orientation.mono set, a player created afterwards plays the stereo-named
		// film.
		camera_orientation.mono = true;
		Wired<videoPlayer>("stereo");
		Engine.Frame(0.1f);
		Assert.Equal("Models Eyes open stereo.mp4", Handheld.playedMovie);

		// LoadAR sets monoORSter to 19 at once, but the level request appears only after the next
		// frame.
		video.LoadAR();
		Assert.Equal(19, UI_Select.monoORSter);
		Engine.Frame(0.1f);
		Assert.Equal("be2", Application.requestedLevel);
		video.rebootApp(1);
		Assert.Equal(1, video.playstage);
	}
}
