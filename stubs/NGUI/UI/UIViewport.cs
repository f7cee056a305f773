// Stand-in for the NGUI plug-in (UIViewport): names the camera and the two corner objects between
// which a camera draws; with no drawing, only what is set is kept.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;
}
