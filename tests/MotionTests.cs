/*
 * Drives the game's camera, bird, border, mover, input and small UI scripts by setting their
 * public and static fields, stepping frames and checking positions, angles, logs and static
 * results. Steps within a test depend on one another, since statics set or read by one step carry
 * into the next.
 */
using UnityEngine;
using Xunit;

public class MotionTests : Game {

	[Fact]
	public void TouchesTurnTheOrbitTargetAndSpaceReaims() {
		CameraOrbit orbit = Add<CameraOrbit>("orbit");
		orbit.cam = Add<Camera>("cam");
		orbit.targetll = Object("targetll");
		orbit.targetll.transform.position = V(0, 0, 10);
		orbit.transform.position = V(0, 0, 0);
		CameraOrbit.TouchInput = true;
		CameraOrbit.move = 10;
		CameraOrbit.axisR = 1;
		Run(2, 0.1f);
		// Strengths 9 down to 0, each for a tenth of a second.
		Assert.Equal(4.5f, orbit.targetll.transform.eulerAngles.y, 3);
		Assert.Equal(0, CameraOrbit.move);

		orbit.targetll.transform.rotation = Quaternion.identity;
		orbit.Rotate(8, 0, true, false);
		Engine.Frame(0.1f);
		Assert.Equal(4, orbit.targetll.transform.eulerAngles.y, 3);

		orbit.targetll.transform.position = V(10, 0, 0);
		// Space is expected to re-aim the camera at the target, now moved to +x, so its forward
		// becomes (1,0,0).
		Input.PressKey(KeyCode.Space);
		Engine.Frame(0.1f);
		Near(V(1, 0, 0), orbit.transform.forward);

		// axisR 0 orbits the camera about the point: 45 degrees in all.
		CameraOrbit.axisR = 0;
		CameraOrbit.move = 10;
		Run(2, 0.1f);
		// The camera begins 10 units from the target at (10,0,0), so a 45 degree turn about the
		// vertical leaves it at 10 - 10·cos45 on x and 10·sin45 on z.
		Near(V(10 - 7.0711f, 0, 7.0711f), orbit.transform.position);
	}

	[Fact]
	public void BordersAndBankingSetTheCameraYaw() {
		Add<FBorder>("front").transform.position = V(1, 0, 0);
		Add<BaBorder>("back");
		Add<LBorder>("left").transform.position = V(0, -1, 0);
		Add<RBorder>("right");
		Add<TBorder>("top").transform.position = V(0, 7, 0);
		Add<BBorder>("bottom").transform.position = V(0, -7, 0);
		static_coordinate coordinate = Add<static_coordinate>("coordinate");
		coordinate.transform.rotation = Quaternion.Euler(0, 30, 0);
		camera_Transform yaw = Add<camera_Transform>("camera");
		yaw.incrementDx = 2;
		bird_flight_behaviour.pitchType = 2;
		Run(1, 0.1f);
		Assert.Equal(-0.5f, yaw.yaw);
		Assert.Equal(2, yaw.xaw);
		// The first tick, at Start, turns by the yaw of 0 not yet set.
		Assert.Equal(360 - 0.5f * 9, yaw.transform.eulerAngles.y, 2);
		Assert.Equal(V(0, 7, 0), TBorder.tborder_inf_pos);
		Assert.Equal(V(0, -7, 0), BBorder.bborder_inf_pos);
		Assert.Equal(30, static_coordinate.cord_inf_rot.y, 3);
	}

	[Fact]
	public void BirdLooksAtTheHareAndBanksIntoTurns() {
		bird_flight_behaviour bird = Add<bird_flight_behaviour>("bird");
		bird.hare = Object("Hare");
		bird.hare.transform.position = V(10, 0, 0);
		bird.hare2 = Object("Hare2");
		bird.hare2.transform.position = V(0, 0, -10);
		// The scene number picks which hare the bird faces: the one at +x in scene 1 and the one
		// at -z in scene 2.
		changeSceneManager.sceneInt = 1;
		Engine.Frame(0.1f);
		Near(V(1, 0, 0), bird.transform.forward);
		Assert.Equal(1, bird_flight_behaviour.pitchType);
		changeSceneManager.sceneInt = 2;
		Engine.Frame(0.1f);
		Near(V(0, 0, -1), bird.transform.forward);

		Run(1, 0.1f);
		TBird_Transform.bird_inf_rot.y = 20;
		Engine.Frame(0.1f);
		Assert.Equal(3, bird_flight_behaviour.pitchType);
		Assert.Equal(270, bird.transform.eulerAngles.z, 2);
		Run(1, 0.1f);
		TBird_Transform.bird_inf_rot.y = 0;
		Engine.Frame(0.1f);
		Assert.Equal(2, bird_flight_behaviour.pitchType);
		Assert.Equal(90, bird.transform.eulerAngles.z, 2);

		birdOrientate spin = Add<birdOrientate>("spin");
		birdOrientate.direction = 1;
		birdOrientate.speed = 10;
		Engine.Frame(0.1f);
		Engine.Frame(0.1f);
		// 1.9 equals 10 × 0.1 plus 9 × 0.1, which fits the speed dropping by one after each
		// frame's turn and ending at 8.
		Assert.Equal(1.9f, spin.transform.eulerAngles.y, 3);
		Assert.Equal(8, birdOrientate.speed);
	}

	[Fact]
	public void MoversStayInTheBoxFollowTheWaypointAndTurnInsideOut() {
		ClampRotation flyer = Add<ClampRotation>("flyer");
		flyer.movementSpeed = 100;
		Run(2, 0.1f);
		// Twenty frames at 100 units a second would cover 200, so a z of 100 is where the box
		// holds the flyer.
		Assert.Equal(V(0, 5, 100), flyer.transform.position);
		flyer.transform.rotation = Quaternion.Euler(0, 60, 0);
		flyer.ClampRotationFunct(-30, 30);
		Assert.Equal(30, flyer.transform.eulerAngles.y, 3);
		// -270 and 90 are the same heading; the wrap gives 90.
		Assert.Equal(90, flyer.WrapAngle(-270));

		GameObject wayPoint = Object("wayPoint");
		wayPoint.transform.position = V(0, 0, 20);
		wayPoint.transform.rotation = Quaternion.Euler(0, 90, 0);
		follow_wand follower = Add<follow_wand>("follower");
		follower.speed = 10;
		Engine.Frame(0.5f);
		// One half-second frame at speed 10 moves it 5 of the 20 units and gives it the waypoint's
		// 90 degree yaw; four more frames reach the point without passing it.
		Near(V(0, 0, 5), follower.transform.position);
		Assert.Equal(90, follower.transform.eulerAngles.y, 3);
		Run(2, 0.5f);
		Near(V(0, 0, 20), follower.transform.position);

		GameObject sphere = Object("sphere");
		MeshFilter filter = sphere.AddComponent<MeshFilter>();
		filter.mesh.normals = new[] { V(0, 1, 0), V(1, 0, 0), V(0, 0, 1) };
		filter.mesh.triangles = new[] { 0, 1, 2 };
		sphere.AddComponent<ReverseNormals>();
		Engine.Frame(0.1f);
		// Each normal is negated, and the first two indices of the triangle swap places, reversing
		// its winding.
		Assert.Equal(new[] { V(0, -1, 0), V(-1, 0, 0), V(0, 0, -1) }, filter.mesh.normals);
		Assert.Equal(new[] { 1, 0, 2 }, filter.mesh.GetTriangles(0));
	}

	[Fact]
	public void DraggingTurnsAnObjectFromWhereItWasGrabbed() {
		Eye();
		GameObject dial = Object("dial");
		dial.AddComponent<SphereCollider>();
		dial.AddComponent<rotate>();
		dial.transform.rotation = Quaternion.AngleAxis(30, Vector3.forward);
		Input.mousePosition = V(Screen.width / 2 + 20, Screen.height / 2, 0);
		Input.mousePressed = true;
		// Two pressed frames at the first point leave the dial at 30 degrees; then the pointer
		// moves a quarter turn about the screen centre, from right to above, and the dial gains
		// the same 90.
		Engine.Frame(0.1f);
		Engine.Frame(0.1f);
		Assert.Equal(30, dial.transform.eulerAngles.z, 2);
		Input.mousePosition = V(Screen.width / 2, Screen.height / 2 + 20, 0);
		Engine.Frame(0.1f);
		Assert.Equal(120, dial.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void TouchesReachObjectsAndFireProjectiles() {
		GameObject eye = Eye();
		eye.AddComponent<InputController>();
		GameObject exit = Object("exit");
		exit.AddComponent<SphereCollider>();
		exit.AddComponent<TouchObjectScript>();
		exit.AddComponent<OnTouchDown>();
		rotateController launcher = Add<rotateController>("launcher");
		launcher.projectile = Object("projectile");
		Vector2 centre = new Vector2(Screen.width / 2, Screen.height / 2);
		// The centre touch meets the exit object in front of the eye and the corner touch meets
		// nothing, yet each new touch is expected to make one projectile clone.
		Input.touches = new[] { new Touch(TouchPhase.Began, centre), new Touch(TouchPhase.Began, Vector2.zero) };
		Engine.Frame(0.1f);
		Assert.Contains("TOUCH onMouse", Log());
		Assert.Contains("Touch Occured", Log());
		Assert.Equal(2, Find("projectile(Clone)"));
		Input.touches = new[] { new Touch(TouchPhase.Moved, centre) };
		Engine.Frame(0.1f);
		// Earlier clones were renamed by the count, so only clones made by this frame count here,
		// and a Moved touch should make none.
		Assert.Equal(0, Find("projectile(Clone)"));

		Assert.False(InputController.tapPEventDispatched);
		Input.touches = new[] { new Touch(TouchPhase.Ended, centre) };
		Engine.Frame(0.1f);
		Add<MessageListener>("listener");
		buttonListener.press(1);
		Add<buttonListener>("button");
		Engine.Frame(0.1f);
		Assert.Contains("tapped", Log());
		Assert.Contains("Pressed1", Log());
	}

	// Counts the active objects of that name, renaming each as it is counted.
	static int Find(string name) {
		int found = 0;
		// Each found object is renamed before the next search, so GameObject.Find moves on to
		// another; found grows after every rename.
		for (GameObject go = GameObject.Find(name); go != null; go = GameObject.Find(name), found++)
			go.name = "counted";
		return found;
	}

	[Fact]
	public void SmallCalls() {
		shoppable shop = Add<shoppable>("shop");
		shop.shopUrl(0);
		Assert.Null(Application.openedURL);
		shop.shopUrl(1);
		Assert.StartsWith("http://", Application.openedURL);
		Add<quit_button>("quit").quit = true;
		Engine.Frame(0.1f);
		Assert.Equal("bezNeu2", Application.requestedLevel);
		setAR.setARegg(1);
		// Only egg 3 is expected to store foundQueenTwo, as 2.
		Assert.False(PlayerPrefs.HasKey("foundQueenTwo"));
		setAR.setARegg(3);
		Assert.Equal(2, PlayerPrefs.GetInt("foundQueenTwo"));
		androidButtons.camOrient("landscape");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		androidButtons.camOrient("sideways");
		// An unknown orientation string leaves the landscape orientation already set.
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		FingerMouse finger = Add<FingerMouse>("finger");
		Assert.Equal(1, finger.FindDifference(2, 2));
		Assert.Equal(-1, finger.FindDifference(1, 2));
		Assert.Same(toggleCam.SharedInstance, toggleCam.SharedInstance);
		Assert.NotNull(toggleCam.SharedInstance.gameObject);

		GameObject buoy = Object("5");
		buoy.transform.position = V(1, 2, 3);
		buoy.AddComponent<Buoy>();
		buoy.AddComponent<SphereCollider>();
		triggerd trigger = buoy.AddComponent<triggerd>();
		GameObject boundary = Object("boundary");
		boundary.AddComponent<SphereCollider>();
		boundary.AddComponent<Sphere_OI>();
		boundary.transform.position = V(1, 2, 3);
		Engine.Frame(0.1f);
		Waypos place = Buoy.waylist[0];
		// The object is named "5", and its entry is expected to hold that name as text and as the
		// number 5, then its position, then null.
		Assert.Equal("5", place[0]);
		Assert.Equal(5, place[1]);
		Assert.Equal(V(1, 2, 3), place[2]);
		Assert.Null(place[3]);
		// The two spheres share a centre, so their distance of 0 is under the summed radii of 1,
		// and they overlap.
		Assert.Equal("5", Sphere_OI.flightBoundary);
		tap_register.NotedHits(4);
		Assert.Equal(4, tap_register.hitD);
	}
}
