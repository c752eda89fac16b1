// Plays the engine's part: builds the story scene's objects in code, wires their fields as the
// scene would, then plays the user's part, frame by frame, and prints a timeline.
using System;
using System.Reflection;
using UnityEngine;

static class Program {

	static GameObject Make(string name, Vector3 position) {
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go;
	}

	// Fills every GameObject field of the script with a new object of the field's name.
	static T Wire<T>(T script) where T : MonoBehaviour {
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Make(field.Name, Vector3.zero));
		return script;
	}

	// A route of waypoints from start by step, each handle a third of the way to its neighbour.
	static void Route(string name, Vector3 start, Vector3 step) {
		BezierCurveManager curve = Make(name, start).AddComponent<BezierCurveManager>();
		curve.SecondsForFullLoop = 24;
		curve.waypoints = new BezierWaypoint[4];
		for (int i = 0; i < 4; i++) {
			Vector3 at = start + step * i;
			BezierWaypoint point = Make(name + "_" + i, at).AddComponent<BezierWaypoint>();
			point.leftPoint = Make(name + "_" + i + "L", at - step / 3).AddComponent<BezierControlPoint>();
			point.rightPoint = Make(name + "_" + i + "R", at + step / 3).AddComponent<BezierControlPoint>();
			curve.waypoints[i] = point;
		}
	}

	static Transform[] Waypoints(string name, Vector3 start, Vector3 step) {
		Transform[] points = new Transform[17];
		for (int i = 0; i < points.Length; i++)
			points[i] = Make(name + i, start + step * i).transform;
		return points;
	}

	static Camera Cam(string name) {
		return Make(name, Vector3.zero).AddComponent<Camera>();
	}

	static void Main() {
		Engine.Reset();
		Route("BezierCurve", new Vector3(0, 2, 0), new Vector3(8, 0, 8));
		Route("BezierCurve2", new Vector3(24, 0, 24), new Vector3(8, 0, 0));
		Route("BezierCurve2L", new Vector3(24, 0, 24), new Vector3(8, 0, 2));
		Route("BezierCurve3AL", new Vector3(48, 0, 24), new Vector3(8, 0, 4));
		Route("BezierCurve3AM", new Vector3(48, 0, 24), new Vector3(8, 0, 0));
		Route("BezierCurve3AR", new Vector3(48, 0, 24), new Vector3(8, 0, -4));

		GameObject camroot = Make("camroot", Vector3.zero);
		camroot.tag = "MainCamera";
		Camera mainCam = camroot.AddComponent<Camera>();
		camroot.AddComponent<SpaceTimeBubble>();
		DynamicEnvironmentSetter fog = camroot.AddComponent<DynamicEnvironmentSetter>();
		camera_select cameras = Make("cameras", Vector3.zero).AddComponent<camera_select>();
		cameras.mainCam = mainCam;
		cameras.mainCamNear = fog.camera3 = Cam("mainCamNear");
		cameras.firstCam = Cam("firstCam");
		cameras.secondCam = Cam("secondCam");
		cameras.firstCamNear = Cam("firstCamNear");
		cameras.secondCamNear = Cam("secondCamNear");
		GameObject hare = Make("Hare", Vector3.zero);
		hare.AddComponent<SpaceTimeBubble>();

		changeSceneManager scenes = Make("changeSceneManager", Vector3.zero).AddComponent<changeSceneManager>();
		scenes.OutWaypArr = Waypoints("out", new Vector3(0, 3, 2), new Vector3(2, 0, 2));
		scenes.TunWaypArr = Waypoints("tunnel", new Vector3(26, 1, 24), new Vector3(2, 0, 0));
		scenes.MazeOWaypArr = Waypoints("mazeOne", new Vector3(50, 1, 24), new Vector3(2, 0, 1));
		scenes.MazeTWaypArr = Waypoints("mazeTwo", new Vector3(50, 1, 24), new Vector3(2, 0, 0));
		scenes.MazeTHWaypArr = Waypoints("mazeThree", new Vector3(50, 1, 24), new Vector3(2, 0, -1));
		scenes.QueenWaypArr = Waypoints("queen", new Vector3(80, 1, 24), new Vector3(1, 0, 0));
		GameObject bird = Make("bird", new Vector3(0, 3, 0));
		bird.AddComponent<followWayp>();
		bird.AddComponent<TBird_Transform>();
		bird_flight_behaviour flight = bird.AddComponent<bird_flight_behaviour>();
		flight.hare = hare;
		flight.hare2 = Make("Hare2", new Vector3(40, 1, 24));

		UI_Select ui = Wire(Make("UI_Select", Vector3.zero).AddComponent<UI_Select>());
		camera_orientation orientation = Make("camera_orientation", Vector3.zero).AddComponent<camera_orientation>();
		Wire(Make("CutFlix", Vector3.zero).AddComponent<CutFlix>());

		Console.WriteLine("Player log: " + Application.persistentDataPath + "/Player.log");
		Input.deviceOrientation = DeviceOrientation.Portrait;
		string seen = "";
		const float frame = 1f / 60;
		for (int n = 1; n <= 60 * 120; n++) {
			if (n == 60) {
				Console.WriteLine(Line("menu shows " + (ui.Canvas3.activeSelf ? "Canvas3" : ui.Canvas2.activeSelf ? "Canvas2" : "no canvas")));
				Console.WriteLine(Line("start button pressed"));
				ui.UI_m_d(5);
			}
			if (n == 120) {
				Console.WriteLine(Line("device turned to landscape"));
				Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
			}
			Engine.Frame(frame);
			string now = "scene " + changeSceneManager.sceneInt + ", route " + SpaceTimeBubble.RouteB
				+ ", overlay " + UI_Select.monoORSter + ", catcall " + SpaceTimeBubble.catcall;
			if (now != seen)
				Console.WriteLine(Line(now + (camera_orientation.launch ? ", launched" : "")));
			seen = now;
			if (n % 600 == 0)
				Console.WriteLine(Line("camroot at " + camroot.transform.position + ", bird at " + bird.transform.position + ", ccount " + SpaceTimeBubble.ccount.ToString("F2")));
			if (ui.arEgg.activeSelf) {
				Console.WriteLine(Line("the arEgg overlay shows: the story has ended"));
				return;
			}
		}
	}

	static string Line(string text) {
		return Time.time.ToString("F2").PadLeft(7) + " s  " + text;
	}
}
