/*
 * Moves this object along the curve of the BezierCurve scene object, sampled at Time.time times
 * Speed plus TimeAhead. Example: Speed 5, 2 s in and TimeAhead 1 sample time 11.
 */
using UnityEngine;

public class FastSphere : MonoBehaviour
{
    public float Speed = 5.0f;
    public float TimeAhead;
    IBezierCurveManager bezierCurveManager;

    void Awake()
    {
        this.bezierCurveManager = GameObject.Find("BezierCurve").GetComponent(typeof(IBezierCurveManager)) as IBezierCurveManager;
    }

    void Update()
    {
        float timer = Time.time * Speed;

        this.transform.position = this.bezierCurveManager.GetPositionAtTime(timer + TimeAhead);
    }
}
