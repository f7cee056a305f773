using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tween that moves its object along a curve through the MUIBezierPoint components on the same
/// object, in the order of their index: the segment leaving each point bends towards that point's
/// controlPoint. The points are world positions (x, y); z is kept.
/// </summary>
[AddComponentMenu("MGUI/MUIBezier")]
public class MUIBezier : UITweener
{
    protected override void OnUpdate(float factor, bool isFinished)
    {
        List<MUIBezierPoint> points = new List<MUIBezierPoint>(gameObject.GetComponents<MUIBezierPoint>());
        if (points.Count == 0)
        {
            return;
        }
        points.Sort((a, b) => a.index.CompareTo(b.index));

        Vector2 p = points[0].positionPoint;
        int segments = points.Count - 1;
        if (segments > 0)
        {
            // factor 0..1 over all segments, each taking an equal share
            float f = Mathf.Clamp01(factor) * segments;
            int k = Mathf.Min((int)f, segments - 1);
            float t = f - k;
            Vector2 p0 = points[k].positionPoint;
            Vector2 c = points[k].controlPoint;
            Vector2 p1 = points[k + 1].positionPoint;
            p = (1f - t) * (1f - t) * p0 + 2f * (1f - t) * t * c + t * t * p1;
        }
        transform.position = new Vector3(p.x, p.y, transform.position.z);
    }
}
