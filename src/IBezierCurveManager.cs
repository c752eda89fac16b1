/*
 * Samples a curve position either by time alone or by distance together with time.
 */
using UnityEngine;

public interface IBezierCurveManager
{
    Vector3 GetPositionAtTime(float time);

    Vector3 GetPositionAtDistance(float distance, float time);
}
