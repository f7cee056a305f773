// Stand-in for the NGUI plug-in (UIButtonColor): gives the target widget the colour of the button's
// state (normal, hover, pressed, disabled) at once, without a colour tween.
using UnityEngine;

/// <summary>
/// SetState repaints the widget only when the state actually changes. The instant flag and the
/// duration field are never read, whereas NGUI fades the widget with TweenColor over duration
/// unless instant is set.
/// </summary>
public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    protected Color mDefaultColor;
    protected bool mInitDone = false;
    protected UIWidget mWidget;
    protected State mState = State.Normal;

    public State state
    {
        get { return mState; }
        set { SetState(value, false); }
    }

    public Color defaultColor
    {
        get
        {
            if (!mInitDone) OnInit();
            return mDefaultColor;
        }
        set
        {
            if (!mInitDone) OnInit();
            mDefaultColor = value;
            State st = mState;
            mState = State.Disabled;
            SetState(st, false);
        }
    }

    public virtual bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    protected virtual void Start()
    {
        if (!mInitDone) OnInit();
        if (!isEnabled) SetState(State.Disabled, true);
    }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        mWidget = tweenTarget.GetComponent<UIWidget>();
        if (mWidget != null) mDefaultColor = mWidget.color;
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false);
    }

    protected virtual void OnHover(bool isOver)
    {
        if (isEnabled) SetState(isOver ? State.Hover : State.Normal, false);
    }

    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone) OnInit();
        if (mState != state)
        {
            mState = state;
            UpdateColor(instant);
        }
    }

    public void UpdateColor(bool instant)
    {
        if (mWidget == null) return;
        switch (mState)
        {
            case State.Hover: mWidget.color = hover; break;
            case State.Pressed: mWidget.color = pressed; break;
            case State.Disabled: mWidget.color = disabledColor; break;
            default: mWidget.color = mDefaultColor; break;
        }
    }
}
