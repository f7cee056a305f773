// Stand-in for the product's in-house NGUI tween (TweenProgressBar): runs the progress bar on its
// object from one value to another. SetValue(to, instant) starts it from the bar's present value, or
// with instant puts the bar there at once.
using UnityEngine;

public class TweenProgressBar : UITweener
{
    public float from = 0f;
    public float to = 1f;

    UIProgressBar mBar;

    public UIProgressBar cachedBar
    {
        get
        {
            if (mBar == null) mBar = GetComponent<UIProgressBar>();
            return mBar;
        }
    }

    public float value
    {
        get { return cachedBar != null ? cachedBar.value : 0f; }
        set { if (cachedBar != null) cachedBar.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    public void SetValue(float target, bool instant)
    {
        from = value;
        to = Mathf.Clamp01(target);
        if (instant)
        {
            value = to;
            enabled = false;
            return;
        }
        ResetToBeginning();
        PlayForward();
    }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }
}
