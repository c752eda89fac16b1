/*
 * Moves this object along a Bezier curve driven by the static parameter ccount. A self-restarting
 * coroutine chain advances ccount in steps rather than once per frame. WayPlayer advances or
 * freezes ccount, applies scene pacing and route switches, and places the object at ccount plus
 * TimeAhead. WayController waits speed seconds and calls WayPlayer again. Update reselects the
 * curve from RouteB every frame. The timer coroutines run the end-of-route sequence, which hands
 * control back to scene one and picks UI states. Sync_HareCam and UI_Select also reset these
 * statics.
 */
using UnityEngine;
using System.Collections;

public class SpaceTimeBubble : MonoBehaviour {

	
	IBezierCurveManager bezierCurveManager;
	public float TimeAhead = 0.3f;
	public Vector3 direction;
	public Vector3 prevD;
	
	/// <summary>
	/// Set to 0 by Raycast when a 13, 15 or 17 marker is hit; not read in this class.
	/// </summary>
	public static int count;
	public static float Sdelay;
	/// <summary>
	/// Direction of the ping-pong: ccount rises while true, falls once it exceeds 1000, and rises
	/// again once it drops below 0.
	/// </summary>
	public bool scalingUP = true;
	GameObject cutScene;
	GameObject ContcutScene;
	GameObject flash;
	GameObject flashScene;

	public float time;

	public static GameObject CutFlick;

	/// <summary>
	/// stepResolution is added to ccount on each step, and speed is the wait in seconds between
	/// steps; scene progress changes both.
	/// </summary>
	public float stepResolution = 0.005f;
	public float speed = 0.01f;
	public static int catcall;
	public static bool videoCll;
	 
	/// <summary>
	/// ccount is shared by every instance, so if several instances run, each one's WayPlayer adds
	/// its own step to it.
	/// </summary>
	public static float 
		ccount = 0.01f,
		sResolution = 0.005f,
		sSpeed = 0.005f;

	/// <summary>
	/// While Statis is true, each step restores ccount to stepMemory, the value saved on the last
	/// unfrozen step, so movement is frozen.
	/// </summary>
	public static bool Statis = true;
	public int ttime;
	public static bool tgRoute;
	public int scene = 1;
	/// <summary>
	/// RouteB selects the loadBezierCurve case; 7, 8 and 9 are the end routes.
	/// </summary>
	public static int RouteB = 1;
	
	public bool trigger = true;

	public static float stepMemory;
	public static bool playerStart;
	bool endroute;

	public int pubSpeed;
	public static int egg;
	public int singlespeedvar;
	int inScene;


	/// <summary>
	/// go_stop 0 unfreezes and records that the player has started, 1 freezes, and other values do
	/// nothing.
	/// </summary>
	public void Static(int go_stop){
		if(go_stop == 0){
			if(!playerStart){
				playerStart = true;				
			}

			Statis = false;
		}
		
		if(go_stop == 1){
			Statis = true;
		}
		
	}
	
	// Use this for initialization
	void Start () {
		
		StopAllCoroutines();
		catcall = 0;// count for overlays.
		// Either branch loads curve 1, since the first branch runs only when sceneInt is 0.
		if(changeSceneManager.sceneInt == 0){
		loadBezierCurve(changeSceneManager.sceneInt + 1);}else{
			loadBezierCurve( 1 );}
		// Takes the first step at once; WayPlayer schedules each following step itself.
		WayPlayer();
		
		Vector3 pos = new Vector3(19,-17,-36);
	
		// The cut scene prefab is created once here and kept inactive.
		ContcutScene = Resources.Load("prefabs/cutSceene") as GameObject;
		cutScene = Instantiate(ContcutScene,pos,Quaternion.Euler(0,0,0)) as GameObject;
		cutScene.SetActive(false);

	
		
	}
	

	
	// Update is called once per frame
		void Update() {
				if(Input.deviceOrientation == DeviceOrientation.Portrait && inScene == 1){
			camera_orientation.resetMenu(1);}
	
		// This overrides, on the next frame, the 2.3 that timer case 4 gives the Hare.
		if(this.gameObject.name == "Hare"){
			TimeAhead= 1.0f;
		}

		if(this.gameObject.name == "camroot"){
			TimeAhead= 0.0f;
		}
			
		// The curve is looked up again every frame, so a RouteB change from WayPlayer or
		// Sync_HareCam takes effect on the next frame.
		loadBezierCurve( RouteB );
	}
	
	
	/// <summary>
	/// Case 0 and unlisted codes such as 4 to 6 keep the current curve. Codes 7 to 9 also call
	/// setAR.setARegg(2), which repeats every frame while RouteB holds one of them.
	/// </summary>
	void loadBezierCurve(int course){
	switch (course){
		case 0: // load nothing.
		break;
		
		case 1: // original bird.
		bezierCurveManager = GameObject.Find("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
		break;
		
		case 2:
		bezierCurveManager = GameObject.Find("BezierCurve2").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
		break;
		
		case 3:
		bezierCurveManager = GameObject.Find("BezierCurve2L").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
		break;
		case 7:
		bezierCurveManager = GameObject.Find("BezierCurve3AL").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
			setAR.setARegg(2);
		break;
		
		case 8:
		bezierCurveManager = GameObject.Find("BezierCurve3AM").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
			setAR.setARegg(2);
		break;
		
		case 9:
		bezierCurveManager = GameObject.Find("BezierCurve3AR").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
			setAR.setARegg(2);
		break;
		
	}
	}
	
	public IEnumerator WayController(){
		
		trigger = false;
		
		yield return new WaitForSeconds(speed);
		
		WayPlayer();
		
		trigger = true;
		
	}
	
	
	void WayPlayer(){
		
		
		// The next step is scheduled before this one runs, so the chain continues until it is
		// stopped by name or by StopAllCoroutines.
		StartCoroutine("WayController");
		
		
		
		
		if (scalingUP)
		{
			
			// Example: starting at 0 with 0.005 every 0.05 s, ccount needs 1000 steps to reach 5,
			// at least 50 seconds.
			ccount += stepResolution;
		}
		if (ccount > 1000f)
		{
			scalingUP = false;
		}
		
		if (ccount < 0f )
		{
			scalingUP = true;
		}
		
		
		if(!scalingUP)
		{
			
			ccount += -stepResolution;
		}
		
		
		// The step was already added above, so on a frozen step it is undone when ccount returns
		// to stepMemory.
		if(Statis == false )
		{
			
			stepMemory = ccount;
			
		}
		
		if (Statis == true )
		{
			ccount = stepMemory;
			
		}
		
		if(changeSceneManager.sceneInt == 1 && ccount == 1)
		{
			bezierCurveManager = GameObject.Find("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
		}
		if(changeSceneManager.sceneInt == 1 && ccount == 0 )
		{
			
			stepResolution = 0.005f;
			speed = 0.05f;
			
		}
		
		if(changeSceneManager.sceneInt == 1 && ccount > 5 && ccount < 12)
		{
			
			stepResolution = 0.01f;
			speed = 0.009f;
		}
		
		if(changeSceneManager.sceneInt == 1 && ccount > 12 )
		{
		}


		// NextSceneTwo sets sceneInt to 2, zeroes ccount and stepMemory and sets RouteB to 2. The
		// position below therefore uses ccount 0 on the old curve until Update loads curve 2.
		if(changeSceneManager.sceneInt == 1 && ccount > 21.2596 ){
			
			Sync_HareCam.NextSceneTwo();
			
		}
		
		// endroute is set once an end route is chosen and is never cleared in this class, so the
		// switch to route 7 happens only once per component.
		if(RouteB == 7 || RouteB == 8 || RouteB == 9){endroute = true;}
		

		if(changeSceneManager.sceneInt == 2) 
		{
			
		}
		

		// The window is 0.17 wide, wider than a 0.005 or 0.01 step, so one step lands inside it;
		// route 7 then restarts from ccount 0.
		if(changeSceneManager.sceneInt == 2 && ccount > 19.00477 && ccount < 19.17477 && !endroute)
		{

			RouteB = 7;
			ccount = 0;

		}

		
		if(changeSceneManager.sceneInt == 2) 
		{
			
		}
		// Each end route stops at its own point: step and wait are zeroed and movement is frozen.
		if(changeSceneManager.sceneInt == 2 && ccount > 19.7 && RouteB == 8)
		{
			speed = 0;
			stepResolution = 0;
			Statis = true;
			
		}

		if(changeSceneManager.sceneInt == 2 && ccount > 19.3 && RouteB == 7)
		{
			speed = 0;
			stepResolution = 0;
			Statis = true;
			
		}

		if(changeSceneManager.sceneInt == 2 && ccount > 19.2 && RouteB == 9)
		{
			speed = 0;
			stepResolution = 0;
			Statis = true;
			
		}
		

		// videoCll is cleared here, so the three timers start only once until UI_Select sets it
		// again. Stopping WayController ends the step chain until timer case 4 restarts it.
		if(changeSceneManager.sceneInt == 2 && ccount > 19.2 )
		{

			if(endroute)
			{
				Statis = true;
				bird_flight_behaviour.within_range_queen = true;
			}

			if(videoCll){
			videoCll = false;
			StartCoroutine("timer",4);
			StartCoroutine("timer",13);
			StartCoroutine("timer",20);					
				StopCoroutine("WayController");
			}
		}
		
		transform.position = bezierCurveManager.GetPositionAtTime(ccount + TimeAhead);
		
	}

	IEnumerator sceneCoroutine(int t)
	{
		
		yield return new WaitForSeconds(t);
		
		StopCoroutine("sceneCoroutine");

		Application.LoadLevelAsync ("cutSCene");
		

		Debug.Log("POST cutSCene" + RouteB);
		
		StopCoroutine("sceneCoroutine");
	}
	
	/// <summary>
	/// Started with 4, 13 and 20 at the same moment, so the cases fire in that order.
	/// </summary>
	IEnumerator timer(int t)
	{
		
		yield return new WaitForSeconds(t);

		switch(t){

			case 3:
			Debug.Log("time" + t);
			Debug.Log("Hover");
			break;

			// After 4 s, catcall becomes 1 for stereo or 4 for mono. Movement restarts from 0 on
			// curve 1 via NextSceneOne, and the step chain starts again.
			case 4:

			if (!camera_orientation.mono){catcall = 1;}
			if(camera_orientation.mono){catcall =4;}
				
			Debug.Log("timer completed.");
			
			Statis = false;
			stepMemory = 0;
			ccount = 0;
			
			if(this.gameObject.name == "Hare"){
				TimeAhead= 2.3f;
			}
			
			if(this.gameObject.name == "camroot"){
				TimeAhead= 0.0f;
			}
			
			loadBezierCurve(1);

			Sync_HareCam.NextSceneOne(); //Scene now focuses on regular bird!
			StartCoroutine("WayController");
				break;

			case 13:
			// GetInt returns 0 for a missing key, so a first run shows the stereo UI (49) or the
			// mono UI (39).
			if(PlayerPrefs.GetInt("foundQueenTwo") < 3){
			
				if(!camera_orientation.mono){
	 			UI_Select.UI_set(49);
				}

				if(camera_orientation.mono){
				UI_Select.UI_set(39);
				}
				}

			break;

			// After 20 s, the UI becomes the arEgg screen (60), or the original menu (1) after
			// three finds, and movement resumes.
			case 20:
			if(PlayerPrefs.GetInt("foundQueenTwo") <3){
			UI_Select.UI_set(60);}
			if(PlayerPrefs.GetInt("foundQueenTwo") >= 3){
			UI_Select.UI_set(1);}
			
			setAR.setARegg(3);

		
			catcall = 0;
			Statis = false;
			break;

			case 2:
			break;
		}
	}
}
