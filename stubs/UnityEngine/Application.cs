// Stands in for the engine's application, saved preferences, resources, log, render settings and
// the device. Scenes are engine content and a device is not here, so what is asked is recorded.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Application {
		static string dataPath;
		public static string requestedLevel;
		public static bool quitRequested;
		public static string openedURL;

		// A folder the host may point elsewhere.
		public static string persistentDataPath {
			get {
				if (dataPath == null)
					persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Assembly-CSharp");
				return dataPath;
			}
			set {
				Directory.CreateDirectory(value);
				dataPath = value;
				PlayerPrefs.Reset();
			}
		}

		public static void LoadLevel(string name) { requestedLevel = name; }
		public static void LoadLevel(int index) { requestedLevel = index.ToString(); }

		public static AsyncOperation LoadLevelAsync(string name) {
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static AsyncOperation LoadLevelAsync(int index) {
			LoadLevel(index);
			return new AsyncOperation();
		}

		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { openedURL = url; }

		internal static void Reset() {
			requestedLevel = null;
			quitRequested = false;
			openedURL = null;
		}
	}

	// Kept in memory; Save writes them to a file that the next run reads back.
	public static class PlayerPrefs {
		static Dictionary<string, string> values;

		static string file {
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file)) {
							string[] pair = line.Split('\t');
							values[pair[0]] = pair[1];
						}
				}
				return values;
			}
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static int GetInt(string key) {
			int value;
			string text;
			return Values.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : 0;
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values)
				lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		internal static void Reset() {
			values = null;
		}
	}

	// Loads blank placeholders shipped under the game's Resources folder.
	public static class Resources {
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

		public static Object Load(string path) {
			GameObject asset;
			if (!loaded.TryGetValue(path, out asset)) {
				string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
				if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0)
					return null;
				asset = new GameObject(Path.GetFileName(path), false);
				loaded[path] = asset;
			}
			return asset;
		}

		public static Object Load(string path, Type systemTypeInstance) {
			return Load(path);
		}

		// Nothing is held that could be freed.
		public static void UnloadUnusedAssets() { }

		internal static void Reset() {
			loaded.Clear();
		}
	}

	// Writes to the player's log, Player.log in persistentDataPath, begun anew each run as the
	// player does.
	public static class Debug {
		static StreamWriter log;
		static string logPath;

		public static void Log(object message) {
			string path = Path.Combine(Application.persistentDataPath, "Player.log");
			if (path != logPath) {
				if (log != null)
					log.Dispose();
				log = new StreamWriter(path, false) { AutoFlush = true };
				logPath = path;
			}
			log.WriteLine(message);
		}

		// No renderer: nothing is drawn.
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Gizmos {
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

	public static class RenderSettings {
		public static bool fog;
		public static float fogDensity;
		public static float fogStartDistance;
		public static float fogEndDistance;
		public static Color fogColor;
		public static FogMode fogMode;
		public static Color ambientLight;

		internal static void Reset() {
			fog = false;
			fogDensity = fogStartDistance = fogEndDistance = 0;
			fogColor = ambientLight = new Color();
			fogMode = FogMode.ExponentialSquared;
		}
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

	public static class Handheld {
		public static int vibrations;
		public static string playedMovie;

		public static void Vibrate() { vibrations++; }

		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) {
			playedMovie = path;
		}

		internal static void Reset() {
			vibrations = 0;
			playedMovie = null;
		}
	}
}
