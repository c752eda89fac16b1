/*
 * Places the object on the curve of the BezierCurve object by stepping a curve parameter.
 * WayPlayer starts WayController, which waits and then calls WayPlayer again, so the steps repeat
 * independently of Update. ccount moves back and forth between 0 and 10 in stepResolution steps,
 * unless stationary pins it to stepMemory. Update looks up the curve again every frame in scenes 1
 * and 2.
 */
using UnityEngine;
using System.Collections;

public class hare1 : MonoBehaviour {

	private IBezierCurveManager bezierCurveManager ;
	public Vector3 direction;
	public Vector3 prevD;
	public float time;
	public int ttime;
	public static int count;
	public float stepMemory;
	public float ccount= 0.01f;
	public bool scalingUP = true;
	public float stepResolution = 0.005f;
	public float speed = 0.001f;
	public static float TimeAhead = 0;
	public static float H1delay;
	public bool stationary = true;
	public int scene = 1;
	public bool trigger = true;

	void Start(){
		bezierCurveManager= GameObject.Find ("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
		Debug.Log("loadBezierCurve" + changeSceneManager.sceneInt);
		WayPlayer();	
	}

	/// <summary>
	/// speed is the wait in seconds between steps. At the default 0.001, that is shorter than a
	/// frame, so steps happen about once per frame.
	/// </summary>
	public IEnumerator WayController(){
		trigger = false;
		yield return new WaitForSeconds(speed);
		Debug.Log("DO" + trigger);
		WayPlayer();
		trigger = true;
	}

	// Update is called once per frame
	void Update () { //currentscene is the playground route within which we are traversing 
	Debug.Log("this.gameObject.name" + this.gameObject.name);
	switch (scene)
		{
		case 0:
				Debug.Log("0" + changeSceneManager.sceneInt);
		
			break;
		//outside
		case 1:
				bezierCurveManager= GameObject.Find ("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
				Debug.Log("loadBezierCurve" + changeSceneManager.sceneInt);
				Debug.Log("SCENE" + scene);
			break;
		//tunnel
		case 2:
				bezierCurveManager= GameObject.Find ("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
				Debug.Log("loadBezierCurve" + changeSceneManager.sceneInt);
			break;
		}
	}


	void WayPlayer(){
		StartCoroutine(WayController());
		// At the top, the flip and the reverse step happen in the same call. With a step of 0.005,
		// ccount goes from 9.998 to 10.003 and straight back to 9.998. At the bottom, the check
		// comes before the step, so ccount can dip one step below 0 before it climbs again.
		if (scalingUP) {
			ccount = ccount + stepResolution;
		}
		if (ccount > 10.0f ) {
			scalingUP = false;
		}
		if (ccount < 0.0f ) {
			scalingUP = true;
		}
		if (!scalingUP) {
			ccount = ccount + -stepResolution;
		}
		// While stationary, ccount is overwritten with stepMemory on every call, so the position
		// stays fixed. While moving, stepMemory records each new value, so switching to stationary
		// freezes the hare where it is.
		if (stationary) {
			ccount = stepMemory;
		} else {
			stepMemory = ccount;
		}
		Debug.Log("Step" + ccount);
		// TimeAhead is a shared offset added to every hare1's curve parameter.
		transform.position = bezierCurveManager.GetPositionAtTime(ccount + TimeAhead);
	}
}
