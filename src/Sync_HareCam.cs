using UnityEngine;

/// <summary>
/// Static helpers reset shared route progress when changing scene.
/// </summary>
public class Sync_HareCam : MonoBehaviour {
	
	public Sync_HareCam(){
		 
	}
	
	void Start () {
	
	}
	public void OnMarks(){
		
	}
	
	public void GoSceneOne(){
		
	}
	
	public void GoSceneTwo(){
    	
	}
	
	/// <summary>
	/// Both progress values must be zeroed, or a frozen step restores the old ccount.
	/// </summary>
	public static void NextSceneOne(){
		
		changeSceneManager.sceneInt = 1;
		
		
		SpaceTimeBubble.ccount = 0;
		SpaceTimeBubble.stepMemory = 0;
		
		SpaceTimeBubble.RouteB = 1;

		
	}
	
	/// <summary>
	/// Clears progress but leaves the scene and route as they are.
	/// </summary>
	public static void EndSceneTwo(){
		
		SpaceTimeBubble.ccount = 0;
		SpaceTimeBubble.stepMemory = 0;
		
	}
	
public static void NextSceneTwo(){
		changeSceneManager.sceneInt = 2;
		SpaceTimeBubble.ccount = 0;
		SpaceTimeBubble.stepMemory = 0; // ensures that number entering is from proper sceene and not in memory for the last sceene.

		// Scene two begins on route 2, "BezierCurve2".
		SpaceTimeBubble.RouteB = 2;

	}
}
