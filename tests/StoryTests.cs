/*
 * Covers story progress. SpaceTimeBubble steps the static ccount along a route and places camroot
 * on the matching Bezier curve. changeSceneManager swaps story prefabs and waypoint arrays by
 * sceneInt, and followWayp flies a bird through those waypoints as far as dHits allows. Hotspots,
 * raycasts, cutscenes and fog react to the same static values. Because most state is static, the
 * tests set fields directly and run frames to see the reaction.
 */
using UnityEngine;
using Xunit;

public class StoryTests : Game {

	SpaceTimeBubble Routes() {
		// Each curve runs from x 0 to x 30 at its own height. camroot's x therefore tracks ccount
		// and its y shows the route: 0 for route 1, 10 for route 2, 30 for route 7.
		Curve("BezierCurve", 30, V(0, 0, 0), V(30, 0, 0));
		Curve("BezierCurve2", 30, V(0, 10, 0), V(30, 10, 0));
		Curve("BezierCurve2L", 30, V(0, 20, 0), V(30, 20, 0));
		Curve("BezierCurve3AL", 30, V(0, 30, 0), V(30, 30, 0));
		Curve("BezierCurve3AM", 30, V(0, 40, 0), V(30, 40, 0));
		Curve("BezierCurve3AR", 30, V(0, 50, 0), V(30, 50, 0));
		return Add<SpaceTimeBubble>("camroot");
	}

	[Fact]
	public void StoryTravelsFromSceneOneToTheEndOfTheRoute() {
		SpaceTimeBubble camroot = Routes();
		changeSceneManager.sceneInt = 1;
		SpaceTimeBubble.videoCll = true;
		// Setting videoCll alone does not start the stepping: ccount stays 0 and camroot stays at
		// the origin.
		Run(0.5f);
		Assert.Equal(0, SpaceTimeBubble.ccount);
		Near(V(0, 0, 0), camroot.transform.position);

		// Static(0) starts the stepping and Static(1) freezes ccount where it is.
		camroot.Static(0);
		Run(1);
		// At ccount 0 the loop slows to a step each 0.05 s: every second frame at 30 fps.
		Assert.Equal(15 * 0.005f, SpaceTimeBubble.ccount, 4);
		// Fifteen steps of 0.005 give 0.075, and camroot sits at that x on route 1.
		Near(V(SpaceTimeBubble.ccount, 0, 0), camroot.transform.position);
		camroot.Static(1);
		float held = SpaceTimeBubble.ccount;
		Run(0.5f);
		Assert.Equal(held, SpaceTimeBubble.ccount);

		camroot.Static(0);
		// Starting at 21.26 on route 1, the end is reached within 0.2 s, which moves to scene 2
		// and route 2.
		SpaceTimeBubble.ccount = 21.26f;
		Run(0.2f);
		Assert.Equal(2, changeSceneManager.sceneInt);
		Assert.Equal(2, SpaceTimeBubble.RouteB);
		Near(V(SpaceTimeBubble.ccount, 10, 0), camroot.transform.position);

		// Starting at 19.0 on route 2 leads to route 7. ccount restarts near 0, and foundQueenTwo
		// is saved as 2.
		SpaceTimeBubble.ccount = 19.0f;
		Run(0.2f);
		Assert.Equal(7, SpaceTimeBubble.RouteB);
		Assert.True(SpaceTimeBubble.ccount < 0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("foundQueenTwo"));
		Near(V(SpaceTimeBubble.ccount, 30, 0), camroot.transform.position);

		// Starting at 19.31 on route 7 ends the route: Statis is set and the queen is in range.
		// Four seconds later catcall is 1 and scene and route are both back to 1.
		SpaceTimeBubble.ccount = 19.31f;
		Run(0.1f);
		Assert.True(SpaceTimeBubble.Statis);
		Assert.True(bird_flight_behaviour.within_range_queen);
		Run(4);
		Assert.Equal(1, SpaceTimeBubble.catcall);
		Assert.Equal(1, changeSceneManager.sceneInt);
		Assert.Equal(1, SpaceTimeBubble.RouteB);
		// The stepping loop starts again on route 1.
		Run(1);
		Assert.True(SpaceTimeBubble.ccount > 0);
		Near(V(SpaceTimeBubble.ccount, 0, 0), camroot.transform.position);
		// After 8 more seconds monoORSter is 49. After 7 more it is 60, with catcall cleared and
		// Statis off.
		Run(8);
		Assert.Equal(49, UI_Select.monoORSter);
		Run(7);
		Assert.Equal(60, UI_Select.monoORSter);
		Assert.Equal(0, SpaceTimeBubble.catcall);
		Assert.False(SpaceTimeBubble.Statis);
	}

	static Transform[] Waypoints(string name, int count, Vector3 step) {
		Transform[] points = new Transform[count];
		for (int i = 0; i < count; i++) {
			points[i] = Object(name + i).transform;
			// Waypoint i sits at step times (i+1), so the first is one step from the origin; for
			// example, out0 is at (0,0,1).
			points[i].position = step * (i + 1);
		}
		return points;
	}

	static changeSceneManager Scenes() {
		changeSceneManager scenes = Add<changeSceneManager>("sceneManager");
		// Each array has 17 waypoints: the out route runs along z and the tunnel along x.
		scenes.OutWaypArr = Waypoints("out", 17, V(0, 0, 1));
		scenes.TunWaypArr = Waypoints("tunnel", 17, V(1, 0, 0));
		return scenes;
	}

	[Fact]
	public void SceneChangesSwapThePrefabAndTheWaypoints() {
		changeSceneManager scenes = Scenes();
		changeSceneManager.sceneInt = 1;
		Engine.Frame(0.1f);
		// Scene 1 instantiates OUTSTORY and points followWayp at the out array, starting from its
		// first waypoint.
		Assert.NotNull(GameObject.Find("OUTSTORY(Clone)"));
		Assert.Same(scenes.OutWaypArr, followWayp.ConWArr);
		Assert.Same(scenes.OutWaypArr[0], changeSceneManager.currentWaypoint);

		// changeScen removes OUTSTORY and replaces it with the tunnel prefab and its waypoints.
		Add<mileStone>("button").changeScen();
		Engine.Frame(0.1f);
		Assert.Null(GameObject.Find("OUTSTORY(Clone)"));
		Assert.NotNull(GameObject.Find("A_TUNNEL(Clone)"));
		Assert.Same(scenes.TunWaypArr, followWayp.ConWArr);
		Assert.Same(scenes.TunWaypArr[0], changeSceneManager.currentWaypoint);

		// Unknown scene 9 is only logged; the tunnel prefab and its waypoints stay.
		changeSceneManager.sceneInt = 9;
		Engine.Frame(0.1f);
		Assert.Contains("Scene 9 not available", Log());
		Assert.NotNull(GameObject.Find("A_TUNNEL(Clone)"));
		Assert.Same(scenes.TunWaypArr, followWayp.ConWArr);

		// LoadAR requests level "1" within 1.1 s.
		scenes.LoadAR();
		Run(1.1f, 0.1f);
		Assert.Equal("1", Application.requestedLevel);
	}

	[Fact]
	public void SceneHelpersResetProgress() {
		SpaceTimeBubble.ccount = 4;
		SpaceTimeBubble.stepMemory = 4;
		// NextSceneTwo sets scene 2 and route 2 and clears ccount. EndSceneTwo clears only
		// stepMemory, and NextSceneOne returns scene and route to 1.
		Sync_HareCam.NextSceneTwo();
		Assert.Equal(2, changeSceneManager.sceneInt);
		Assert.Equal(2, SpaceTimeBubble.RouteB);
		Assert.Equal(0, SpaceTimeBubble.ccount);
		SpaceTimeBubble.stepMemory = 4;
		Sync_HareCam.EndSceneTwo();
		Assert.Equal(0, SpaceTimeBubble.stepMemory);
		Assert.Equal(2, changeSceneManager.sceneInt);
		Sync_HareCam.NextSceneOne();
		Assert.Equal(1, changeSceneManager.sceneInt);
		Assert.Equal(1, SpaceTimeBubble.RouteB);
		// The resource path joins the base path and the name with a slash.
		Assert.Equal("prefabs/A_TUNNEL", SceneHelper.CombineResourcePath(SceneHelper.StoriesBasePath, "A_TUNNEL"));
	}

	[Fact]
	public void BirdFliesAsFarAsProgressAllowsAndTheMirrorsFollow() {
		changeSceneManager scenes = Scenes();
		GameObject bird = Object("bird");
		bird.AddComponent<followWayp>();
		bird.AddComponent<TBird_Transform>();
		Add<KFT>("KFT");
		Add<carrot>("carrot");
		King_Transform king = Add<King_Transform>("King");
		// fBposY is the height of the king above the bird: 0.5 here.
		bird_flight_behaviour.fBposY = 0.5f;
		changeSceneManager.sceneInt = 1;
		Run(1);
		// Without hits, the bird stays at the first waypoint even after two seconds.
		Near(scenes.OutWaypArr[0].position, bird.transform.position, 0.1f);
		Run(1);
		Near(scenes.OutWaypArr[0].position, bird.transform.position, 0.1f);
		Assert.Same(scenes.OutWaypArr[0], changeSceneManager.currentWaypoint);
		// KFT and carrot copy the bird's position exactly.
		Assert.Equal(bird.transform.position, KFT.KFT_inf_pos);
		Assert.Equal(bird.transform.position, carrot.carrot_inf_pos);
		Near(bird.transform.position + V(0, 0.5f, 0), king.transform.position);

		// NotedHits(17) moves to scene 2 with flight speed 9 and destination 16.
		dHits.NotedHits(17);
		Run(0.1f);
		Assert.Equal(2, changeSceneManager.sceneInt);
		Assert.Equal(9, followWayp.flightSpeed);
		Assert.Equal(16, mileStone.destination);
		// At 9 units a second a 30 fps step overshoots the 0.1 reach; a 60 fps step does not.
		Run(1, 1f / 60);
		// At 60 fps the bird reaches the first tunnel waypoint and currentWaypoint moves past it.
		Assert.Same(scenes.TunWaypArr, followWayp.ConWArr);
		Assert.NotSame(scenes.TunWaypArr[0], changeSceneManager.currentWaypoint);
	}

	[Fact]
	public void HotspotsSwitchTheRouteOnce() {
		GameObject hotspot = Object("Hotspot2LB");
		hotspot.AddComponent<SphereCollider>();
		hotspot.AddComponent<JunctionHover>();
		GameObject hare = Object("Hare2");
		hare.AddComponent<SphereCollider>();
		// At distance 5 the hare does not trigger the hotspot; at 0.5 it switches to route 7,
		// clears Statis, ccount and H2delay, sets TimeAhead to 19 and hides the hotspot.
		hare.transform.position = V(5, 0, 0);
		hare2.H2delay = 1;
		SpaceTimeBubble.ccount = 12;
		Engine.Frame(0.1f);
		Assert.Equal(1, SpaceTimeBubble.RouteB);

		hare.transform.position = V(0.5f, 0, 0);
		Engine.Frame(0.1f);
		Assert.Equal(7, SpaceTimeBubble.RouteB);
		Assert.False(SpaceTimeBubble.Statis);
		Assert.Equal(0, SpaceTimeBubble.ccount);
		Assert.Equal(0, hare2.H2delay);
		Assert.Equal(19, hare2.TimeAhead);
		Assert.False(hotspot.activeSelf);

		// A second contact after the hotspot is hidden leaves ccount at 3, so the switch happens
		// only once.
		SpaceTimeBubble.ccount = 3;
		hare.transform.position = V(5, 0, 0);
		Engine.Frame(0.1f);
		hare.transform.position = V(0, 0, 0);
		Engine.Frame(0.1f);
		Assert.Equal(3, SpaceTimeBubble.ccount);
	}

	[Fact]
	public void NumberedTargetsOpenSceneTwoAndTheCardIsSaved() {
		// A ray from the eye hits the object named "17". That number becomes hitD and opens scene
		// 2 at flight speed 9.
		Eye().AddComponent<Raycast>();
		Object("17").AddComponent<SphereCollider>();
		changeSceneManager.sceneInt = 1;
		Engine.Frame(0.1f);
		Assert.Equal(17, dHits.hitD);
		Assert.Equal(2, changeSceneManager.sceneInt);
		Assert.Equal(9, followWayp.flightSpeed);

		GameObject catcher = Object("catcher");
		catcher.transform.position = V(0, 50, 0);
		catcher.AddComponent<SphereCollider>();
		// The catcher's ray hits the object named "13", giving hitD 13 and warpInt 10.
		catcher.AddComponent<RayObjectCAst>();
		GameObject card = Object("13");
		card.transform.position = V(0, 50, 0);
		card.AddComponent<SphereCollider>();
		Engine.Frame(0.1f);
		Assert.Equal(13, dHits.hitD);
		Assert.Equal(10, RayObjectCAst.warpInt);

		// The card is renamed, moved away and brought back. After Engine.Reset, QueenFound is
		// still 1 in PlayerPrefs.
		card.name = "nakey lady card";
		card.transform.position = V(0, 60, 0);
		Engine.Frame(0.1f);
		card.transform.position = V(0, 50, 0);
		Engine.Frame(0.1f);
		Engine.Reset();
		Assert.Equal(1, PlayerPrefs.GetInt("QueenFound"));
	}

	[Fact]
	public void CutscenesFollowCatcall() {
		CutFlix cut = Wired<CutFlix>("cut");
		killScript kill = Wired<killScript>("kill");
		// catcall 1 shows cutflickd and Kilflickd and hides birdSwitch. catcall 0 reverses that,
		// and catcall 4 shows cutflicks.
		SpaceTimeBubble.catcall = 1;
		Engine.Frame(0.1f);
		Assert.True(cut.cutflickd.activeSelf && kill.Kilflickd.activeSelf);
		Assert.False(cut.birdSwitch.activeSelf);
		SpaceTimeBubble.catcall = 0;
		Engine.Frame(0.1f);
		Assert.True(cut.birdSwitch.activeSelf);
		Assert.False(kill.Kilflickd.activeSelf);
		SpaceTimeBubble.catcall = 4;
		Engine.Frame(0.1f);
		Assert.True(cut.cutflicks.activeSelf);
		Assert.False(cut.birdSwitch.activeSelf);
	}

	[Fact]
	public void FogFollowsSceneAndProgress() {
		GameObject eye = Object("eye");
		Camera own = eye.AddComponent<Camera>();
		DynamicEnvironmentSetter fog = eye.AddComponent<DynamicEnvironmentSetter>();
		fog.camera3 = Add<Camera>("camera3");
		// By default the fog density is 0.3 and camera3's far plane is 12.
		Engine.Frame(0.1f);
		Assert.Equal(0.3f, RenderSettings.fogDensity);
		Assert.Equal(12, fog.camera3.farClipPlane);

		changeSceneManager.sceneInt = 1;
		// Scene 1 at ccount 17 gives far plane 100 and exponential fog of 0.02. fogCall adds 1,
		// giving 1.02.
		SpaceTimeBubble.ccount = 17;
		Run(1, 0.1f);
		Assert.Equal(100, fog.camera3.farClipPlane);
		Assert.Equal(0.02f, RenderSettings.fogDensity, 4);
		Assert.Equal(FogMode.Exponential, RenderSettings.fogMode);
		fog.fogCall();
		Assert.Equal(1.02f, RenderSettings.fogDensity, 4);

		changeSceneManager.sceneInt = 2;
		// Scene 2 at ccount 1 sets the eye camera's far plane to 13 and density 0.4. At ccount 16
		// on route 7, camera3's far plane is 18 and density 0.018.
		SpaceTimeBubble.ccount = 1;
		Engine.Frame(0.1f);
		Assert.Equal(13, own.farClipPlane);
		Assert.Equal(0.4f, RenderSettings.fogDensity);
		SpaceTimeBubble.ccount = 16;
		SpaceTimeBubble.RouteB = 7;
		Engine.Frame(0.1f);
		Assert.Equal(18, fog.camera3.farClipPlane);
		Assert.Equal(0.018f, RenderSettings.fogDensity, 4);
	}
}
