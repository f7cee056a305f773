// Stand-in for the NGUI plug-in (UIAnchor): keeps an object at a side of its container widget.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    public Camera uiCamera = null;
    public GameObject container = null;
    public Side side = Side.Center;
    public bool runOnlyOnce = true;
    public Vector2 relativeOffset = Vector2.zero;
    public Vector2 pixelOffset = Vector2.zero;

    void Update()
    {
        // With no container this stub leaves the object where it is, and uiCamera is never read;
        // NGUI's UIAnchor instead anchors the object to the uiCamera's screen rectangle.
        if (container != null)
        {
            UIWidget wc = container.GetComponent<UIWidget>();
            if (wc != null)
            {
                // Corners of the container in world space, then the anchored side's point.
                Vector3[] corners = wc.worldCorners;
                Vector3 bl = corners[0];
                Vector3 tr = corners[2];
                float x = bl.x;
                float y = bl.y;
                if (side == Side.Top || side == Side.Center || side == Side.Bottom) x = (bl.x + tr.x) * 0.5f;
                else if (side == Side.TopRight || side == Side.Right || side == Side.BottomRight) x = tr.x;
                if (side == Side.Left || side == Side.Center || side == Side.Right) y = (bl.y + tr.y) * 0.5f;
                else if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight) y = tr.y;
                x += relativeOffset.x * (tr.x - bl.x) + pixelOffset.x;
                y += relativeOffset.y * (tr.y - bl.y) + pixelOffset.y;
                Vector3 pos = transform.position;
                transform.position = new Vector3(x, y, pos.z);
            }
        }
        if (runOnlyOnce && Application.isPlaying) enabled = false;
    }
}
