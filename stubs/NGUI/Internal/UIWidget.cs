// Stand-in for the NGUI plug-in (UIWidget): a rectangle with colour, alpha, size, pivot and depth that
// keeps what is set on it; with the product's in-house gray state (SetGray/IsGray). Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public delegate void OnDimensionsChanged();
    public OnDimensionsChanged onChange;

    protected Color mColor = Color.white;
    protected Pivot mPivot = Pivot.Center;
    protected int mWidth = 100;
    protected int mHeight = 100;
    protected int mDepth = 0;
    protected bool mIsGray = false;
    protected Color mColorBeforeGray = Color.white;
    protected bool mChanged = true;
    protected UIPanel mPanel;

    public Vector4 drawRegion = new Vector4(0f, 0f, 1f, 1f);

    public Color color
    {
        get { return mColor; }
        set
        {
            if (mColor != value)
            {
                mColor = value;
                mChanged = true;
            }
        }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set
        {
            if (mColor.a != value)
            {
                mColor.a = value;
                mChanged = true;
            }
        }
    }

    public float finalAlpha
    {
        get
        {
            UIPanel p = panel;
            return (p != null) ? mColor.a * p.alpha : mColor.a;
        }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot != value)
            {
                mPivot = value;
                mChanged = true;
            }
        }
    }

    public Vector2 pivotOffset
    {
        get { return GetPivotOffset(mPivot); }
    }

    public static Vector2 GetPivotOffset(Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == Pivot.Top || pv == Pivot.Center || pv == Pivot.Bottom) v.x = 0.5f;
        else if (pv == Pivot.TopRight || pv == Pivot.Right || pv == Pivot.BottomRight) v.x = 1f;
        else v.x = 0f;
        if (pv == Pivot.Left || pv == Pivot.Center || pv == Pivot.Right) v.y = 0.5f;
        else if (pv == Pivot.TopLeft || pv == Pivot.Top || pv == Pivot.TopRight) v.y = 1f;
        else v.y = 0f;
        return v;
    }

    public virtual int minWidth { get { return 2; } }
    public virtual int minHeight { get { return 2; } }

    public int width
    {
        get { return mWidth; }
        set
        {
            int min = minWidth;
            if (value < min) value = min;
            if (mWidth != value)
            {
                mWidth = value;
                mChanged = true;
                if (onChange != null) onChange();
            }
        }
    }

    public int height
    {
        get { return mHeight; }
        set
        {
            int min = minHeight;
            if (value < min) value = min;
            if (mHeight != value)
            {
                mHeight = value;
                mChanged = true;
                if (onChange != null) onChange();
            }
        }
    }

    public int depth
    {
        get { return mDepth; }
        set
        {
            if (mDepth != value)
            {
                mDepth = value;
                mChanged = true;
            }
        }
    }

    public Vector2 localSize
    {
        get { return new Vector2(mWidth, mHeight); }
    }

    // Corners in the widget's own space, from its pivot.
    public Vector3[] localCorners
    {
        get
        {
            Vector2 offset = pivotOffset;
            float x0 = -offset.x * mWidth;
            float y0 = -offset.y * mHeight;
            float x1 = x0 + mWidth;
            float y1 = y0 + mHeight;
            return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] corners = localCorners;
            Transform t = cachedTransform;
            for (int i = 0; i < 4; ++i) corners[i] = t.TransformPoint(corners[i]);
            return corners;
        }
    }

    /// <summary>
    /// Ignores panel clipping and draw order, so a widget clipped out of its panel still counts as
    /// visible; NGUI's own isVisible also checks those.
    /// </summary>
    public bool isVisible
    {
        get { return finalAlpha > 0.001f && NGUITools.GetActive(this); }
    }

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = NGUITools.FindInParents<UIPanel>(cachedTransform);
            return mPanel;
        }
        set { mPanel = value; }
    }

    /// <summary>
    /// Always null, and the setter drops the value; NGUI's own UIWidget returns its material's main
    /// texture and throws from the setter.
    /// </summary>
    public virtual Texture mainTexture
    {
        get { return null; }
        set { }
    }

    public override void ParentHasChanged()
    {
        base.ParentHasChanged();
        mPanel = null;
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    /// <summary>
    /// Does nothing here; NGUI's own widgets round their position and size to whole pixels.
    /// </summary>
    public virtual void MakePixelPerfect() { }

    public void MarkAsChanged()
    {
        mChanged = true;
    }

    // In-house: shows the widget gray (its colour turns to its luminance) or gives back the colour it had.
    public virtual void SetGray(bool isGray)
    {
        if (mIsGray == isGray) return;
        if (isGray)
        {
            mColorBeforeGray = mColor;
            float gray = mColor.r * 0.299f + mColor.g * 0.587f + mColor.b * 0.114f;
            mColor = new Color(gray, gray, gray, mColor.a);
        }
        else
        {
            mColor = new Color(mColorBeforeGray.r, mColorBeforeGray.g, mColorBeforeGray.b, mColor.a);
        }
        mIsGray = isGray;
        mChanged = true;
    }

    public bool IsGray()
    {
        return mIsGray;
    }

    // The anchors set by SetAnchor size the widget to its target widget's rectangle plus the offsets.
    protected override void OnAnchor()
    {
        // Sets only the size, never the position, and does nothing unless all four sides share one
        // target with a UIWidget; NGUI's anchoring also places the widget and allows a different
        // target per side.
        Transform t = leftAnchor.target;
        if (t == null || t != rightAnchor.target || t != bottomAnchor.target || t != topAnchor.target) return;
        UIWidget target = t.GetComponent<UIWidget>();
        if (target == null) return;
        float left = target.mWidth * leftAnchor.relative + leftAnchor.absolute;
        float right = target.mWidth * rightAnchor.relative + rightAnchor.absolute;
        float bottom = target.mHeight * bottomAnchor.relative + bottomAnchor.absolute;
        float top = target.mHeight * topAnchor.relative + topAnchor.absolute;
        width = Mathf.RoundToInt(right - left);
        height = Mathf.RoundToInt(top - bottom);
    }
}
