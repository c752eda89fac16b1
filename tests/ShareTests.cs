/*
 * Covers the capture and sharing path. Screenshot.TakeShot captures on the next frame into the
 * static screenshotData and writes the same bytes to InteractiveConsole.png under
 * persistentDataPath. ScreenShotLayer later reads that file onto a plane's material, and
 * AR_Button_State codes hand screenshotData to the sharing services. The tests check the PNG
 * header for the image size, the delay before the plane gets a texture, and that the sharing codes
 * show the tut, loginTW and reTakeB buttons whether or not data exists.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ShareTests : Game {

	/// <summary>
	/// Reads a big-endian 32-bit integer. In a PNG the IHDR width starts at byte 16 and the height
	/// at byte 20, after the 8-byte signature, the 4-byte chunk length and the 4-byte type. For
	/// example, bytes 0,0,0,64 give 64.
	/// </summary>
	static int PngSize(byte[] png, int offset) {
		return png[offset] << 24 | png[offset + 1] << 16 | png[offset + 2] << 8 | png[offset + 3];
	}

	[Fact]
	public void ShutterCapturesTheScreenAndThePlaneShowsIt() {
		Screen.width = 64;
		Screen.height = 32;
		Add<Screenshot>("shutter").TakeShot();
		// The capture is deferred, so the data stays null until a frame runs.
		Assert.Null(Screenshot.screenshotData);
		Engine.Frame(0.1f);
		byte[] png = Screenshot.screenshotData;
		// These are the first four bytes of the PNG signature: 137 followed by the ASCII letters
		// P, N, G.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[0..4]);
		Assert.Equal(64, PngSize(png, 16));
		Assert.Equal(32, PngSize(png, 20));
		Assert.Equal(png, File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "InteractiveConsole.png")));

		Renderer plane = Add<Renderer>("plane");
		Add<ScreenShotLayer>("layer").displayPNG();
		// There is no texture at 1.9 s but there is one at 2.2 s, so the file is loaded between
		// those times.
		Run(1.9f, 0.1f);
		Assert.Null(plane.material.mainTexture);
		Run(0.3f, 0.1f);
		Assert.Equal(64, plane.material.mainTexture.width);
		Assert.Equal(32, plane.material.mainTexture.height);
	}

	[Fact]
	public void WithNoFileThePlaneIsLeftAlone() {
		Renderer plane = Add<Renderer>("plane");
		Add<ScreenShotLayer>("layer").displayPNG();
		Run(2.5f, 0.1f);
		Assert.Null(plane.material.mainTexture);
		// With no file, a message is logged and the plane's texture stays null.
		Assert.Contains("Couldn't open file", Log());
	}

	[Fact]
	public void ShareStatesHandTheScreenshotToEachService() {
		AR_Button_State buttons = Wired<AR_Button_State>("share");
		Screenshot.screenshotData = new byte[] { 1, 2, 3 };
		// Code 31 shares to Facebook, 32 to Twitter, 33 opens the share sheet without two activity
		// types, and 30 posts once to Instagram.
		buttons.UI_Button_State(31);
		Engine.Frame(0.1f);
		Assert.Equal("Facebook", ActivityView.sharedTo);
		// Assert.Same checks that the very array in screenshotData reaches the service.
		Assert.Same(Screenshot.screenshotData, ActivityView.sharedData);
		Assert.True(buttons.tut.activeSelf && buttons.loginTW.activeSelf && buttons.reTakeB.activeSelf);
		buttons.UI_Button_State(32);
		Engine.Frame(0.1f);
		Assert.Equal("Twitter", ActivityView.sharedTo);
		buttons.UI_Button_State(33);
		Engine.Frame(0.1f);
		Assert.Equal("share sheet", ActivityView.sharedTo);
		Assert.Equal(new[] { ActivityView.UIActivityType.AssignToContact, ActivityView.UIActivityType.AddToReadingList }, ActivityView.excludedActivities);
		buttons.UI_Button_State(30);
		Engine.Frame(0.1f);
		Assert.Equal(1, Chocolapps_instagram.posts);
		// The same state again is not applied again.
		buttons.UI_Button_State(30);
		Engine.Frame(0.1f);
		Assert.Equal(1, Chocolapps_instagram.posts);
		// Back works on a frame where the state did not change.
		Input.PressKey(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.Equal("be2", Application.requestedLevel);
		// With data present, ImageSharing sets interactionU to 60; without data it stays at the
		// last code, as the next test shows.
		AR_Button_State.UI_Button_State_ImageSharing();
		Assert.Equal(60, AR_Button_State.interactionU);
	}

	[Fact]
	public void WithoutAScreenshotNothingIsSharedButTheButtonsShow() {
		AR_Button_State buttons = Wired<AR_Button_State>("share");
		// Each sharing code is sent with screenshotData null, so nothing is shared or posted.
		foreach (int state in new[] { 30, 31, 32, 33 }) {
			buttons.UI_Button_State(state);
			Engine.Frame(0.1f);
		}
		Assert.Null(ActivityView.sharedTo);
		Assert.Equal(0, Chocolapps_instagram.posts);
		Assert.True(buttons.tut.activeSelf && buttons.loginTW.activeSelf && buttons.reTakeB.activeSelf);
		AR_Button_State.UI_Button_State_ImageSharing();
		Assert.Equal(33, AR_Button_State.interactionU);
	}

	[Fact]
	public void ShutterHidesEverythingThenShowsState60() {
		AR_Button_State buttons = Wired<AR_Button_State>("share");
		// Code 2 shows the shot and shutter buttons. Each toggleTut call flips viewTutorial.
		buttons.UI_Button_State(2);
		Engine.Frame(0.1f);
		Assert.True(buttons.shot.activeSelf && buttons.shoootButton.activeSelf);
		Assert.False(buttons.viewTutorial.activeSelf);
		buttons.toggleTut();
		Engine.Frame(0.1f);
		Assert.True(buttons.viewTutorial.activeSelf);
		buttons.toggleTut();
		Engine.Frame(0.1f);
		Assert.False(buttons.viewTutorial.activeSelf);

		// Code 9 hides the buttons for the capture. They are still hidden at 0.9 s and return with
		// code 60 by 1.2 s.
		buttons.UI_Button_State(9);
		Engine.Frame(0.1f);
		Assert.False(buttons.shot.activeSelf || buttons.shoootButton.activeSelf || buttons.tut.activeSelf);
		Run(0.8f, 0.1f);
		Assert.False(buttons.tut.activeSelf);
		Run(0.3f, 0.1f);
		Assert.Equal(60, AR_Button_State.interactionU);
		Assert.True(buttons.tut.activeSelf && buttons.loginTW.activeSelf);

		// Code 52 requests "be2", and ButtonSelect vibrates once.
		buttons.UI_Button_State(52);
		Engine.Frame(0.1f);
		Assert.Equal("be2", Application.requestedLevel);
		buttons.ButtonSelect();
		Assert.Equal(1, Handheld.vibrations);
	}
}
