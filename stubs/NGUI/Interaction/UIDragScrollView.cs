// Stand-in for the NGUI plug-in (UIDragScrollView): hands drags on its object to a scroll view.
using UnityEngine;

/// <summary>
/// Moves the scroll view directly by each scaled delta, without the momentum or bounds handling of
/// NGUI's UIScrollView Press and Drag path.
/// </summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void Start()
    {
        if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
    }

    void OnDrag(Vector2 delta)
    {
        if (scrollView != null && NGUITools.GetActive(this))
        {
            UIPanel p = scrollView.panel;
            float scale = (p != null && p.root != null) ? p.root.pixelSizeAdjustment : 1f;
            Vector3 d = new Vector3(scrollView.canMoveHorizontally ? delta.x * scale : 0f,
                scrollView.canMoveVertically ? delta.y * scale : 0f, 0f);
            scrollView.MoveRelative(d);
        }
    }

    void OnPress(bool pressed)
    {
        if (!pressed && scrollView != null && NGUITools.GetActive(this) && scrollView.onDragFinished != null)
        {
            scrollView.onDragFinished();
        }
    }
}
