using UnityEngine;

/// <summary>
/// Places this object on the curve "BezierCurve2" by elapsed game time, offset by TimeAhead.
/// </summary>
public class RouteW_2 : MonoBehaviour
{
	
	IBezierCurveManager bezierCurveManager;
	public float TimeAhead = 0;
	public Vector3 direction;
	public Vector3 prevD;

	
	// Use this for initialization
	void Awake()
	{
		// Throws in Awake if no object named "BezierCurve2" exists.
		bezierCurveManager = GameObject.Find("BezierCurve2").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
	}
	
	// Update is called once per frame
	void Update()
	{
		
		float t= Time.time;

		

		transform.position = bezierCurveManager.GetPositionAtTime(t + TimeAhead);
	}
}
