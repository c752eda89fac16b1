// Stand-in for the curve plug-in's curve: cubic Bezier pieces through the waypoints in the order
// the scene sets them, one share of SecondsForFullLoop for each piece.
using UnityEngine;

public class BezierCurveManager : MonoBehaviour, IBezierCurveManager {

	public BezierWaypoint[] waypoints;
	public float SecondsForFullLoop = 10;
	// A full loop joins the last waypoint to the first and wraps times around; an open curve
	// holds at its ends.
	public bool IsFullLoop;

	const int stepsPerPiece = 64;

	int pieces {
		get { return IsFullLoop ? waypoints.Length : waypoints.Length - 1; }
	}

	public Vector3 GetPositionAtTime(float time) {
		return PointAt(PieceTime(time));
	}

	// The point distance units of length along the curve beyond the point at time.
	public Vector3 GetPositionAtDistance(float distance, float time) {
		float p = PieceTime(time);
		Vector3 from = PointAt(p);
		for (int step = 0; distance > 0 && pieces > 0 && step < 100000; step++) {
			float next = p + 1f / stepsPerPiece;
			if (!IsFullLoop && next > pieces) {
				next = pieces;
			}
			Vector3 to = PointAt(next);
			float length = Vector3.Distance(from, to);
			if (length >= distance) {
				return Vector3.Lerp(from, to, distance / length);
			}
			if (!IsFullLoop && next >= pieces) {
				return to;
			}
			distance -= length;
			from = to;
			p = next;
		}
		return from;
	}

	// Time as a count of pieces from the first waypoint.
	float PieceTime(float time) {
		float share = time / SecondsForFullLoop;
		share = IsFullLoop ? Mathf.Repeat(share, 1) : Mathf.Clamp(share, 0, 1);
		return share * pieces;
	}

	Vector3 PointAt(float p) {
		if (pieces < 1) {
			return waypoints[0].CurrentPosition;
		}
		p = IsFullLoop ? Mathf.Repeat(p, pieces) : p;
		int i = System.Math.Min((int)p, pieces - 1);
		float u = p - i;
		IBezierWaypoint a = waypoints[i];
		IBezierWaypoint b = waypoints[(i + 1) % waypoints.Length];
		Vector3 p1 = a.RightPoint.CurrentPosition;
		Vector3 p2 = b.LeftPoint.CurrentPosition;
		float v = 1 - u;
		return a.CurrentPosition * (v * v * v) + p1 * (3 * v * v * u) + p2 * (3 * v * u * u) + b.CurrentPosition * (u * u * u);
	}
}
