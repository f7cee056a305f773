// Stand-in for the NGUI plug-in (SpinWithMouse): turns its target round the up axis as it is dragged.
using UnityEngine;

public class SpinWithMouse : MonoBehaviour
{
    public Transform target;
    public float speed = 1f;

    void OnDrag(Vector2 delta)
    {
        Transform t = (target != null) ? target : transform;
        t.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * t.localRotation;
    }
}
