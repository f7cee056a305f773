// Stand-in for the NGUI plug-in (UIProgressBar): keeps a value in 0..1, shows it on the foreground
// widget (fill amount or draw region) and runs onChange while UIProgressBar.current is this bar.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection
    {
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom,
    }

    public delegate void OnDragFinished();

    public static UIProgressBar current;

    public OnDragFinished onDragFinished;
    public Transform thumb;
    public int numberOfSteps = 0;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    protected UIWidget mBG;
    protected UIWidget mFG;
    protected float mValue = 1f;
    protected FillDirection mFill = FillDirection.LeftToRight;

    public UIWidget foregroundWidget
    {
        get { return mFG; }
        set { mFG = value; ForceUpdate(); }
    }

    public UIWidget backgroundWidget
    {
        get { return mBG; }
        set { mBG = value; }
    }

    public FillDirection fillDirection
    {
        get { return mFill; }
        set { mFill = value; ForceUpdate(); }
    }

    public float value
    {
        get
        {
            if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return mValue;
        }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mValue != val)
            {
                float before = this.value;
                mValue = val;
                if (before != this.value)
                {
                    ForceUpdate();
                    if (current == null && NGUITools.GetActive(this) && EventDelegate.IsValid(onChange))
                    {
                        current = this;
                        try
                        {
                            EventDelegate.Execute(onChange);
                        }
                        finally
                        {
                            current = null;
                        }
                    }
                }
            }
        }
    }

    public float alpha
    {
        get
        {
            if (mFG != null) return mFG.alpha;
            if (mBG != null) return mBG.alpha;
            return 1f;
        }
        set
        {
            if (mFG != null) mFG.alpha = value;
            if (mBG != null) mBG.alpha = value;
        }
    }

    protected bool isHorizontal
    {
        get { return mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft; }
    }

    protected bool isInverted
    {
        get { return mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom; }
    }

    /// <summary>
    /// The thumb is never placed here, unlike NGUI, whose ForceUpdate moves it to match the value;
    /// only the foreground widget shows the value.
    /// </summary>
    public virtual void ForceUpdate()
    {
        if (mFG == null) return;
        float val = value;
        UIBasicSprite sprite = mFG as UIBasicSprite;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
        {
            // Only fillAmount is set; NGUI also sets the sprite's fill direction and invert flag
            // from fillDirection when that sprite fills horizontally or vertically, so here an
            // inverted bar fills from whichever side the sprite was already set to.
            sprite.fillAmount = val;
        }
        else if (isHorizontal)
        {
            mFG.drawRegion = isInverted ? new Vector4(1f - val, 0f, 1f, 1f) : new Vector4(0f, 0f, val, 1f);
        }
        else
        {
            mFG.drawRegion = isInverted ? new Vector4(0f, 1f - val, 1f, 1f) : new Vector4(0f, 0f, 1f, val);
        }
    }
}
