using UnityEngine;
using System.Collections;

public class ScreenShotLayer : MonoBehaviour {
	
	public GameObject ScreenShotPlane;
	
	public void displayPNG()
	{
		StartCoroutine(planePNG());
		
		
		
	}
	
	
	
	IEnumerator planePNG()
	{
		// Two seconds of lead time before reading the file from persistent storage.
		yield return new  WaitForSeconds (2);
		//   wait as the persistent loading takes some time.
		
		WWW imgfile  = new WWW("file://" + Application.persistentDataPath + "/InteractiveConsole.png");
		yield return imgfile; // load in the .png that we saved into our persistent data area
		// once the img has fully loaded in we'll add it to our empty texture to our plane.
		
		// be always start with an error check.
		if (imgfile.error == null){
			// created a Texture
			Texture2D img = new Texture2D(200, 200, TextureFormat.RGB24, false);
			// LoadImageIntoTexture resizes the texture to the image, so 200x200 is only a
			// placeholder.
			imgfile.LoadImageIntoTexture(img);
			// Uses the object named "plane", not the ScreenShotPlane field.
			GameObject.Find("plane").renderer.material.mainTexture = img;
		}
		else
		{
			print (imgfile.error);
		}
	}
}
