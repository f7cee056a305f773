// Stand-in for the NGUI plug-in (UIToggle): a checkbox or, with a group, a radio button. A click flips
// it; a change of value runs onChange while UIToggle.current is this toggle (from Start on, as in NGUI).
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    public static BetterList<UIToggle> list = new BetterList<UIToggle>();
    public static UIToggle current;

    public int group = 0;
    public UIWidget activeSprite;
    public bool startsActive = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    protected bool mIsActive = true;
    protected bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value || optionCanBeNone || !mStarted) Set(value);
        }
    }

    public bool isChecked
    {
        get { return value; }
        set { this.value = value; }
    }

    public static UIToggle GetActiveToggle(int group)
    {
        for (int i = 0; i < list.size; ++i)
        {
            UIToggle toggle = list[i];
            if (toggle != null && toggle.group == group && toggle.mIsActive) return toggle;
        }
        return null;
    }

    protected virtual void OnEnable()
    {
        list.Add(this);
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }

    protected virtual void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    protected virtual void OnClick()
    {
        if (enabled) value = !value;
    }

    public void Set(bool state)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
        }
        else if (mIsActive != state)
        {
            // Switching one of a group on switches the others off.
            if (group != 0 && state)
            {
                for (int i = 0, imax = list.size; i < imax; )
                {
                    UIToggle cb = list[i];
                    if (cb != this && cb.group == group) cb.Set(false);
                    if (list.size != imax)
                    {
                        imax = list.size;
                        i = 0;
                    }
                    else ++i;
                }
            }
            mIsActive = state;
            // Alpha jumps straight to 1 or 0 in this stub; NGUI fades the active sprite with a
            // short alpha tween unless the toggle is set to switch instantly.
            if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
            if (current == null)
            {
                UIToggle tog = current;
                current = this;
                try
                {
                    EventDelegate.Execute(onChange);
                }
                finally
                {
                    current = tog;
                }
            }
        }
    }
}
