// Stands in for the engine's input and screen. The host feeds them: touches and keys last one
// frame, the mouse, orientation and screen size stay until changed.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode { None, Space, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;

		public Touch(TouchPhase phase, Vector2 position) {
			this.phase = phase;
			this.position = position;
		}
	}

	public static class Input {
		static readonly List<KeyCode> keysDown = new List<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mousePressed;
		public static DeviceOrientation deviceOrientation;

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}

		public static bool GetKeyDown(string name) {
			return keysDown.Exists(k => k.ToString().Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		// Host: the key goes down in the next frame.
		public static void PressKey(KeyCode key) {
			keysDown.Add(key);
		}

		internal static void EndFrame() {
			keysDown.Clear();
			touches = new Touch[0];
		}

		internal static void Reset() {
			EndFrame();
			mousePosition = Vector3.zero;
			mousePressed = false;
			deviceOrientation = DeviceOrientation.Unknown;
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation;

		internal static void Reset() {
			width = 1280;
			height = 720;
			orientation = ScreenOrientation.Unknown;
		}
	}
}
