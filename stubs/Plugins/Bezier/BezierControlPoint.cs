// Stand-in for the curve plug-in's handle: a point on the scene that shapes a waypoint's curve.
using UnityEngine;

public class BezierControlPoint : MonoBehaviour, IBezierControlPoint {

	public BezierControlPointSide side;

	public BezierControlPointSide Side {
		get { return side; }
	}

	public Vector3 CurrentPosition {
		get { return transform.position; }
		set { transform.position = value; }
	}
}
