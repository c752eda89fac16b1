/*
 * Sets fog and camera clip planes each frame from changeSceneManager.sceneInt and SpaceTimeBubble
 * progress. Scene 1 keeps a 100-unit far plane and, once ccount passes 16.5, thickens exponential
 * fog a step per frame. Scene 2 applies fixed fog and, past ccount 15 with RouteB above 6, thins
 * it step by step.
 */
using UnityEngine;

public class DynamicEnvironmentSetter : MonoBehaviour {
	float fogggy;
	float Disfogggy;
	/// <summary>
	/// Starts at 1000 while fogggy and Disfogggy start at 0, so the first scene 1 ramp frame sets
	/// density 0.002 and start distance 994.98.
	/// </summary>
	float Startfogggy=1000;
	public Color fogcolor=new Color(0,0,0,0);
	public Color ambientcolor;
	public Camera camera3;
	// Use this for initialization
	void Start () {
		RenderSettings.fog=true;
		RenderSettings.fogDensity = 0.3f;
		RenderSettings.fogEndDistance = 200;
		RenderSettings.fogStartDistance = 40;
	}
	
	// Update is called once per frame
	void Update () {
		

			if(changeSceneManager.sceneInt==1)
			{
			camera3.farClipPlane=100.0f;
			camera3.nearClipPlane=0.1f;

			}
			else{
				RenderSettings.fog=true;
			
				camera3.farClipPlane=12.0f;
	camera3.nearClipPlane=0.1f;

			}
		if (changeSceneManager.sceneInt == 1) {
			if (SpaceTimeBubble.ccount>16.5f) {
				// Steps are per frame: 100 frames past the threshold give a density of about 0.2.
				// In Exponential mode Unity uses the density, not the start and end distances.
				fogggy=fogggy+0.002f;
				Disfogggy=Disfogggy+0.001f;
				Startfogggy=Startfogggy-0.02f;
				RenderSettings.fog=true;
				RenderSettings.fogDensity =fogggy;
				RenderSettings.fogEndDistance=Disfogggy;
				RenderSettings.fogStartDistance =Startfogggy-5;
				RenderSettings.fogColor=fogcolor;
				RenderSettings.fogMode = FogMode.Exponential;
				RenderSettings.ambientLight=ambientcolor;
			}
			}
			if (changeSceneManager.sceneInt == 2) {
			camera.farClipPlane=13.0f;
			camera.nearClipPlane=0.1f;
			RenderSettings.fog=true;
			RenderSettings.fogDensity =0.4f;
			   RenderSettings.fogEndDistance = 40;
			RenderSettings.fogStartDistance =12;
			RenderSettings.fogColor=fogcolor;
			RenderSettings.fogMode = FogMode.Exponential;
			RenderSettings.ambientLight=ambientcolor;
			}

			// Placed after the fixed scene 2 block, so within the same frame its clip plane and
			// fog values replace those.
			if (changeSceneManager.sceneInt == 2 && SpaceTimeBubble.ccount>15.0f && SpaceTimeBubble.RouteB>6) 
			{
			camera3.farClipPlane=18.0f;
			camera3.nearClipPlane=0.1f;
			RenderSettings.fog=true;
			fogggy=fogggy-0.002f;
			Disfogggy=Disfogggy-0.002f;
			Startfogggy=Startfogggy+0.02f;
			RenderSettings.fogDensity =fogggy;
			RenderSettings.fogEndDistance=Disfogggy;
			RenderSettings.fogStartDistance =Startfogggy;
			RenderSettings.fogColor=fogcolor;
			RenderSettings.fogMode = FogMode.Exponential;

			RenderSettings.ambientLight=ambientcolor;
			}
			

			
	
	}
	
	/// <summary>
	/// Applies the current ramp values with density raised by 1 and start distance lowered by 1,
	/// without changing the stored fields.
	/// </summary>
	public void fogCall()
	{
		RenderSettings.fogDensity =fogggy+1;
		RenderSettings.fogEndDistance=Disfogggy;
		RenderSettings.fogStartDistance =Startfogggy-1;
		RenderSettings.fogColor=fogcolor;
		RenderSettings.fogMode = FogMode.Exponential;
		RenderSettings.ambientLight=ambientcolor;
		RenderSettings.fog=true;
		
	}
	public void setScene(int scene)
	{
		switch (scene) {
		case 0:
			break;
			
		case 1:
			break;
		
		}
		
	}
		
}
