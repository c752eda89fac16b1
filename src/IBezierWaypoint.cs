/*
 * A curve waypoint with its own position plus left and right control handles.
 */
using UnityEngine;

public interface IBezierWaypoint
{
    IBezierControlPoint LeftPoint { get; }

    IBezierControlPoint RightPoint { get; }

    Vector3 CurrentPosition { get; }
}
