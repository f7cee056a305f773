/*
 * Holds one Bezier point, meaning its index, control point and position point, on a component that
 * runs in edit mode and hides itself from the hierarchy.
 */
using UnityEngine;

[ExecuteInEditMode] 
public class MUIBezierPoint : MonoBehaviour {
    public int index;
    public Vector2 controlPoint = Vector2.zero;
    public Vector2 positionPoint = Vector2.zero;
    void OnEnable()
    {
        hideFlags = HideFlags.HideInHierarchy; 
    }
	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Copies all three values from p; p must not be null.
    /// </summary>
    public void Copy(MUIBezierPoint p)
    {
        this.index = p.index;
        this.controlPoint = p.controlPoint;
        this.positionPoint = p.positionPoint;
    }
}
