// Stand-in for the NGUI plug-in (UIScrollView): a clipped panel whose content is moved by moving the
// panel and shifting its clip offset back; ResetPosition brings the content's top-left into view.
// No input device drags it; the momentum is kept as set.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    /// <summary>
    /// dragEffect, restrictWithinPanel and momentumAmount are never read in this stub, so nothing
    /// springs back or coasts; NGUI applies them during and after a drag.
    /// </summary>
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public float momentumAmount = 35f;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;

    protected Transform mTrans;
    protected UIPanel mPanel;
    protected Vector3 mMomentum = Vector3.zero;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = GetComponent<UIPanel>();
            return mPanel;
        }
    }

    public Bounds bounds
    {
        get
        {
            if (mTrans == null) mTrans = transform;
            return NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
        }
    }

    public bool canMoveHorizontally
    {
        get
        {
            return movement == Movement.Horizontal || movement == Movement.Unrestricted ||
                (movement == Movement.Custom && customMovement.x != 0f);
        }
    }

    public bool canMoveVertically
    {
        get
        {
            return movement == Movement.Vertical || movement == Movement.Unrestricted ||
                (movement == Movement.Custom && customMovement.y != 0f);
        }
    }

    public Vector3 currentMomentum
    {
        get { return mMomentum; }
        set { mMomentum = value; }
    }

    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        if (mTrans == null) mTrans = transform;
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y) return;

        Vector4 clip = p.finalClipRegion;
        float hx = clip.z * 0.5f;
        float hy = clip.w * 0.5f;
        float left = b.min.x + hx;
        float right = b.max.x - hx;
        float bottom = b.min.y + hy;
        float top = b.max.y - hy;
        float ox = Mathf.Lerp(left, right, x);
        float oy = Mathf.Lerp(top, bottom, y);

        if (!updateScrollbars)
        {
            Vector3 pos = mTrans.localPosition;
            if (canMoveHorizontally) pos.x += clip.x - ox;
            if (canMoveVertically) pos.y += clip.y - oy;
            mTrans.localPosition = pos;
        }
        if (canMoveHorizontally) clip.x = ox;
        if (canMoveVertically) clip.y = oy;
        Vector4 cr = p.baseClipRegion;
        p.clipOffset = new Vector2(clip.x - cr.x, clip.y - cr.y);
        if (updateScrollbars) UpdateScrollbars(false);
    }

    public void ResetPosition()
    {
        if (NGUITools.GetActive(this))
        {
            Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
            SetDragAmount(pv.x, 1f - pv.y, false);
            SetDragAmount(pv.x, 1f - pv.y, true);
        }
    }

    // The scroll bars show where the clipped area is within the content.
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        // recalculateBounds is ignored in this stub: bounds are worked out afresh on every read,
        // where NGUI keeps cached bounds and redoes them only when this flag asks for it.
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        Vector4 clip = p.finalClipRegion;
        if (horizontalScrollBar != null)
        {
            horizontalScrollBar.value = ScrollValue(b.min.x, b.max.x, clip.x - clip.z * 0.5f, clip.x + clip.z * 0.5f, false);
            UIScrollBar sb = horizontalScrollBar as UIScrollBar;
            if (sb != null) sb.barSize = ViewShare(b.size.x, clip.z);
        }
        if (verticalScrollBar != null)
        {
            verticalScrollBar.value = ScrollValue(b.min.y, b.max.y, clip.y - clip.w * 0.5f, clip.y + clip.w * 0.5f, true);
            UIScrollBar sb = verticalScrollBar as UIScrollBar;
            if (sb != null) sb.barSize = ViewShare(b.size.y, clip.w);
        }
    }

    static float ViewShare(float contentSize, float viewSize)
    {
        if (contentSize <= viewSize || contentSize <= 0f) return 1f;
        return viewSize / contentSize;
    }

    static float ScrollValue(float contentMin, float contentMax, float viewMin, float viewMax, bool inverted)
    {
        float range = (contentMax - contentMin) - (viewMax - viewMin);
        if (range <= 0f) return 0f;
        float val = (viewMin - contentMin) / range;
        return Mathf.Clamp01(inverted ? 1f - val : val);
    }

    public virtual void MoveRelative(Vector3 relative)
    {
        if (mTrans == null) mTrans = transform;
        mTrans.localPosition += relative;
        UIPanel p = panel;
        if (p != null)
        {
            Vector2 co = p.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            p.clipOffset = co;
        }
        UpdateScrollbars(false);
    }
}
