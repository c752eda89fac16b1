/*
 * Base class for every test: its constructor restores the scripts' static fields, resets the
 * engine and gives the application a new data path, and Dispose resets the engine again. The
 * static snapshot is taken only once per test run, by the first test built, and later tests
 * restore those saved values. The helpers build named objects and scripts, step frames, lay
 * curves, read the player log and compare vectors. Tests run one at a time because the engine and
 * statics are global.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean engine, a fresh data folder, and the scripts' statics as they
// were before any test ran.
public abstract class Game : IDisposable {
	/// <summary>
	/// Shared by all test instances, so the values saved are those from before the first test ran.
	/// </summary>
	static List<(FieldInfo, object)> statics;

	protected Game() {
		if (statics == null) {
			statics = new List<(FieldInfo, object)>();
			foreach (Type type in typeof(SpaceTimeBubble).Assembly.GetTypes())
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsInitOnly && !field.IsLiteral && !type.IsGenericTypeDefinition)
						statics.Add((field, field.GetValue(null)));
		}
		foreach ((FieldInfo field, object value) in statics) {
			field.SetValue(null, value);
			// A saved list is the same object the scripts keep filling, so putting the reference
			// back is not enough; it is emptied, even if it held items when saved.
			if (value is IList)
				((IList)value).Clear();
		}
		Engine.Reset();
		// A new folder per test, so Log reads only the Player.log written during this test.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
	}

	public void Dispose() {
		Engine.Reset();
	}

	protected static T Add<T>(string name) where T : Component {
		return new GameObject(name).AddComponent<T>();
	}

	protected static GameObject Object(string name) {
		return new GameObject(name);
	}

	// The main camera, ten units in front of the origin, facing it.
	protected static GameObject Eye() {
		GameObject eye = Object("eye");
		eye.tag = "MainCamera";
		eye.AddComponent<Camera>();
		eye.transform.position = new Vector3(0, 0, -10);
		return eye;
	}

	/// <summary>
	/// Run(2, 0.1f) steps 20 frames; the 1e-4 margin stops float drift in t from adding a 21st.
	/// With the default frame, two seconds take 60 frames.
	/// </summary>
	protected static void Run(float seconds, float frame = 1f / 30) {
		for (float t = 0; t < seconds - 1e-4f; t += frame)
			Engine.Frame(frame);
	}

	protected static Vector3 V(float x, float y, float z) {
		return new Vector3(x, y, z);
	}

	// A script whose GameObject fields each hold a new object of the field's name.
	protected static T Wired<T>(string name) where T : MonoBehaviour {
		T script = Add<T>(name);
		// Only public instance fields whose type is exactly GameObject are filled.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Object(field.Name));
		return script;
	}

	protected static GameObject Field(MonoBehaviour script, string name) {
		// Throws if the script has no public field of that name, because GetField then gives null.
		return (GameObject)script.GetType().GetField(name).GetValue(script);
	}

	// A straight curve through the points, with each handle a third of the way to its neighbour.
	protected static BezierCurveManager Curve(string name, float seconds, params Vector3[] points) {
		BezierCurveManager curve = Add<BezierCurveManager>(name);
		curve.SecondsForFullLoop = seconds;
		curve.waypoints = new BezierWaypoint[points.Length];
		for (int i = 0; i < points.Length; i++) {
			// An end point uses itself as its missing neighbour, so its outer handle sits on the
			// point. For (0,0,0) and (10,0,0), the handles fall at 0, 3.33, 6.67 and 10 on x.
			Vector3 before = i > 0 ? points[i - 1] : points[i];
			Vector3 after = i < points.Length - 1 ? points[i + 1] : points[i];
			BezierWaypoint waypoint = Add<BezierWaypoint>(name + i);
			waypoint.transform.position = points[i];
			waypoint.leftPoint = Add<BezierControlPoint>(name + i + "L");
			waypoint.leftPoint.transform.position = points[i] + (before - points[i]) / 3;
			waypoint.rightPoint = Add<BezierControlPoint>(name + i + "R");
			waypoint.rightPoint.transform.position = points[i] + (after - points[i]) / 3;
			curve.waypoints[i] = waypoint;
		}
		return curve;
	}

	protected static string Log() {
		// ReadWrite sharing lets the log be read while the logger still holds it open. Opening
		// throws if nothing has been logged yet.
		using (FileStream log = new FileStream(Path.Combine(Application.persistentDataPath, "Player.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			return new StreamReader(log).ReadToEnd();
	}

	protected static void Near(Vector3 expected, Vector3 actual, float within = 0.01f) {
		// The distance must be strictly below the tolerance, which is 0.01 by default.
		Assert.True(Vector3.Distance(expected, actual) < within, "expected " + expected.x + "," + expected.y + "," + expected.z + " got " + actual.x + "," + actual.y + "," + actual.z);
	}
}
