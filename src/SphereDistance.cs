/*
 * Each frame moves this object 20% of the way toward the position the "BezierCurve" manager gives
 * for DistanceAhead at game time plus TimeAhead, which smooths jumps.
 */
using UnityEngine;

public class SphereDistance : MonoBehaviour {

	IBezierCurveManager bezierCurveManager;
	public float TimeAhead = 0;
	public float DistanceAhead = 0;

	
	// Use this for initialization
	void Awake()
	{
		bezierCurveManager = GameObject.Find("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
	}
	
	// Update is called once per frame
	void Update() {
		float t = Time.time;
		transform.position = Vector3.Lerp(transform.position,bezierCurveManager.GetPositionAtDistance(DistanceAhead,t + TimeAhead),0.2f);
	}
}
