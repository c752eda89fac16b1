/*
 * A Bezier handle that reports its side and exposes a readable, writable position.
 */
using UnityEngine;

public interface IBezierControlPoint
{
    BezierControlPointSide Side { get; }

    Vector3 CurrentPosition { get; set; }
}

public enum BezierControlPointSide
{
    None,
    Left,
    Right
}
