// Stand-in for the NGUI plug-in (UIBasicSprite): the common base of sprites and textures: type, fill
// direction and amount, kept as set. Nothing is drawn.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced,
    }

    public enum FillDirection
    {
        Horizontal,
        Vertical,
        Radial90,
        Radial180,
        Radial360,
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    protected Type mType = Type.Simple;
    protected FillDirection mFillDirection = FillDirection.Radial360;
    protected float mFillAmount = 1f;
    protected bool mInvert = false;
    protected Flip mFlip = Flip.Nothing;

    public virtual Type type
    {
        get { return mType; }
        set
        {
            if (mType != value)
            {
                mType = value;
                MarkAsChanged();
            }
        }
    }

    public Flip flip
    {
        get { return mFlip; }
        // Marks the widget changed even when the value is the same; NGUI's own flip, fillDirection
        // and invert setters compare first.
        set { mFlip = value; MarkAsChanged(); }
    }

    public FillDirection fillDirection
    {
        get { return mFillDirection; }
        set { mFillDirection = value; MarkAsChanged(); }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mFillAmount != val)
            {
                mFillAmount = val;
                MarkAsChanged();
            }
        }
    }

    public bool invert
    {
        get { return mInvert; }
        set { mInvert = value; MarkAsChanged(); }
    }
}
