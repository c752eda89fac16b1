// Stand-in for the curve plug-in's waypoint: its object's position, with the two handles the scene
// sets.
using UnityEngine;

public class BezierWaypoint : MonoBehaviour, IBezierWaypoint {

	public BezierControlPoint leftPoint;
	public BezierControlPoint rightPoint;

	public IBezierControlPoint LeftPoint {
		get { return leftPoint; }
	}

	public IBezierControlPoint RightPoint {
		get { return rightPoint; }
	}

	public Vector3 CurrentPosition {
		get { return transform.position; }
	}
}
