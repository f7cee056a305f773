// Stand-in for the NGUI plug-in (UIPanel): the owner of a group of widgets: depth, alpha, clip offset
// and its clipped rectangle's corners. Nothing is drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    public enum Clipping
    {
        None,
        TextureMask,
        SoftClip,
        ConstrainButDontClip,
    }

    protected float mAlpha = 1f;
    protected int mDepth = 0;
    protected Clipping mClipping = Clipping.None;
    protected Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    protected Vector2 mClipOffset = Vector2.zero;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public Clipping clipping
    {
        get { return mClipping; }
        set { mClipping = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }

    // The clip region as centre (x, y) and size (z, w).
    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector4 finalClipRegion
    {
        get
        {
            // The clip range is used whatever the clipping is. NGUI's UIPanel with Clipping.None
            // reports a region covering the whole view instead, centred on the panel, and its
            // corners follow that view.
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }

    public Vector3[] localCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - 0.5f * cr.z;
            float y0 = cr.y - 0.5f * cr.w;
            float x1 = x0 + cr.z;
            float y1 = y0 + cr.w;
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
}
