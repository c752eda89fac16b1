/*
 * Covers camera_select and camera_orientation, which start and stop a viewing session. The chosen
 * camera mode enables either the main camera pair or the first/second pairs, and a launch moves
 * the story to scene 1. Cameras builds a camera_select with all six cameras assigned. Session
 * launches through buttonInitate and a landscape device, and checks that launch is set with
 * oStatCheck 2. AssertReset and AssertStopped gather the values that a stop or a reset must
 * restore, so escape, pause and turning upright can be compared.
 */
using UnityEngine;
using Xunit;

public class SessionTests : Game {

	camera_select Cameras() {
		camera_select select = Add<camera_select>("cameras");
		select.mainCam = Add<Camera>("mainCam");
		select.firstCam = Add<Camera>("firstCam");
		select.secondCam = Add<Camera>("secondCam");
		select.mainCamNear = Add<Camera>("mainCamNear");
		select.firstCamNear = Add<Camera>("firstCamNear");
		select.secondCamNear = Add<Camera>("secondCamNear");
		return select;
	}

	[Fact]
	public void LaunchStartsSceneOneInTheChosenCameraMode() {
		camera_select select = Cameras();
		// Once launch is set, ui_listener(true) enables the split pair (firstCam with
		// secondCamNear), and false returns to the main pair. The same frame sets scene 1, clears
		// Statis and sets monoORSter to 0.
		select.ui_listener(true);
		camera_orientation.launch = true;
		Engine.Frame(0.1f);
		Assert.True(select.firstCam.enabled && select.secondCamNear.enabled);
		Assert.False(select.mainCam.enabled);
		Assert.Equal(1, changeSceneManager.sceneInt);
		Assert.False(SpaceTimeBubble.Statis);
		Assert.Equal(0, UI_Select.monoORSter);

		select.ui_listener(false);
		Engine.Frame(0.1f);
		Assert.True(select.mainCam.enabled && select.mainCamNear.enabled);
		Assert.False(select.firstCam.enabled);

		camera_orientation.launch = false;
		// With launch off, CameraSelect(5) stores monoORSter 2. CameraSelect(70) enables firstCam
		// and stores 70, and CameraSelect(10) requests "be2".
		select.CameraSelect(5);
		Assert.Equal(2, UI_Select.monoORSter);
		select.CameraSelect(70);
		Assert.True(select.firstCam.enabled);
		Assert.Equal(70, UI_Select.monoORSter);
		select.CameraSelect(10);
		Assert.Equal("be2", Application.requestedLevel);
		// camswitch disables all three far cameras on the next frame and sets monoORSter to 29.
		videoPlayer.camswitch = true;
		Engine.Frame(0.1f);
		Assert.False(select.mainCam.enabled || select.firstCam.enabled || select.secondCam.enabled);
		Assert.Equal(29, UI_Select.monoORSter);
	}

	[Fact]
	public void LaunchWaitsForTheStartButton() {
		camera_select select = Cameras();
		// Landscape alone, without buttonInitate, does not launch: the main camera stays on and
		// the scene stays 0.
		Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
		Add<camera_orientation>("orientation");
		Engine.Frame(0.1f);
		Assert.False(camera_orientation.launch);
		Assert.True(select.mainCam.enabled);
		Assert.Equal(0, changeSceneManager.sceneInt);
	}

	camera_orientation Session() {
		camera_orientation session = Add<camera_orientation>("orientation");
		// buttonInitate and the landscape device are both set before the frame, and together they
		// launch.
		UI_Select.buttonInitate = true;
		Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
		changeSceneManager.sceneInt = 1;
		// Route and ccount get nonzero values so that the reset assertions can see them cleared.
		SpaceTimeBubble.RouteB = 3;
		SpaceTimeBubble.ccount = 5;
		Engine.Frame(0.1f);
		Assert.True(camera_orientation.launch);
		Assert.Equal(2, session.oStatCheck);
		Assert.False(SpaceTimeBubble.Statis);
		return session;
	}

	void AssertReset() {
		Assert.Equal(0, SpaceTimeBubble.ccount);
		Assert.Equal(1, SpaceTimeBubble.RouteB);
		Assert.Equal(0, changeSceneManager.sceneInt);
	}

	void AssertStopped(camera_orientation session) {
		AssertReset();
		Assert.True(SpaceTimeBubble.Statis);
		Assert.Equal(0, session.oStatCheck);
		Assert.False(camera_orientation.launch);
	}

	[Fact]
	public void TurningUprightInASessionReturnsToTheMenu() {
		camera_orientation session = Session();
		// Turning to portrait stops the session within 0.2 s. It also requests "be2", sets
		// monoORSter to 1 and clears buttonInitate.
		Input.deviceOrientation = DeviceOrientation.Portrait;
		Run(0.2f, 0.1f);
		AssertStopped(session);
		Assert.Equal("be2", Application.requestedLevel);
		Assert.Equal(1, UI_Select.monoORSter);
		Assert.False(UI_Select.buttonInitate);
	}

	[Fact]
	public void EscapeOrPauseInASessionResetsTheStory() {
		camera_orientation session = Session();
		// Escape resets route, ccount and scene and requests quit; only AssertReset is checked
		// here, not the stopped flags.
		Input.PressKey(KeyCode.Escape);
		Engine.Frame(0.1f);
		AssertReset();
		Assert.True(Application.quitRequested);

		session = Session();
		// Pausing stops the session outright, sets monoORSter to 70 and turns the screen to
		// portrait.
		Engine.Pause(true);
		AssertStopped(session);
		Assert.Equal(70, UI_Select.monoORSter);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		// After a resume, the next launch holds.
		Engine.Pause(false);
		UI_Select.buttonInitate = true;
		Run(0.2f, 0.1f);
		Assert.True(camera_orientation.launch);
		Assert.Equal(2, session.oStatCheck);
	}

	[Fact]
	public void AResetAskedBeforeASessionChangesNothing() {
		camera_orientation session = Add<camera_orientation>("orientation");
		changeSceneManager.sceneInt = 1;
		// resetMenu(1) before any session leaves scene 1. After oStatCheckIncrement(2), one frame
		// clears the scene and requests "be2".
		camera_orientation.resetMenu(1);
		Engine.Frame(0.1f);
		Assert.Equal(1, changeSceneManager.sceneInt);

		session.oStatCheckIncrement(2);
		Engine.Frame(0.1f);
		Assert.Equal(0, changeSceneManager.sceneInt);
		Assert.Equal("be2", Application.requestedLevel);
	}
}
