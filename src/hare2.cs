/*
 * Each frame, once the shared H2delay is above zero, places this object on the BezierCurve
 * object's curve at the scaled clock plus TimeAhead.
 */
using UnityEngine;

public class hare2 : MonoBehaviour {

	private IBezierCurveManager bezierCurveManager2;
	public Vector3 direction;
	public Vector3 prevD;
	public static int count= 0;
	public static float H2delay= 0.0f;

	void Start () {

		bezierCurveManager2 = GameObject.Find("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
	}


	public static float TimeAhead = 1f;
	void Update() {
   		if(H2delay > 0.0f)
		{
		    // Example: with Time.time 10, H2delay 0.5 and TimeAhead 1, the curve is sampled at
		    // time 6.
		    float T = Time.time * H2delay;
		    transform.position = bezierCurveManager2.GetPositionAtTime(T+TimeAhead);
		}
	}
}
