using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Captures the screen for sharing: keeps the PNG bytes in screenshotData and saves them as
/// InteractiveConsole.png, the file ScreenShotLayer shows.
/// </summary>
public class Screenshot : MonoBehaviour {

	public static byte[] screenshotData;

	// Called by the shutter button.
	public void TakeShot () {
		StartCoroutine(captureScreen());
	}

	IEnumerator captureScreen () {
		// The screen can be read only once the frame is drawn.
		yield return new WaitForEndOfFrame();
		Texture2D shot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		shot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		shot.Apply();
		screenshotData = shot.EncodeToPNG();
		File.WriteAllBytes(Application.persistentDataPath + "/InteractiveConsole.png", screenshotData);
	}
}
