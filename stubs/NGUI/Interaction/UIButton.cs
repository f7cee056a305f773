// Stand-in for the NGUI plug-in (UIButton): a click sent to the object (UICamera.Notify(go, "OnClick",
// null)) runs the onClick list while UIButton.current is this button; the state picks the sprite.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// isEnabled keeps its own flag here and switches the collider only if there is one, whereas NGUI
/// reads isEnabled from the collider and, where there is none, turns the component's enabled state
/// on or off instead.
/// </summary>
public class UIButton : UIButtonColor
{
    public static UIButton current;

    public bool dragHighlight = false;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    protected UISprite mSprite;
    protected string mNormalSprite;
    protected bool mIsEnabled = true;

    // A disabled button ignores clicks; its collider, if it has one, is switched with it.
    public override bool isEnabled
    {
        get { return enabled && mIsEnabled; }
        set
        {
            if (mIsEnabled != value)
            {
                mIsEnabled = value;
                Collider col = GetComponent<Collider>();
                if (col != null) col.enabled = value;
                SetState(value ? State.Normal : State.Disabled, false);
            }
        }
    }

    public string normalSprite
    {
        get
        {
            if (!mInitDone) OnInit();
            return mNormalSprite;
        }
        set
        {
            if (!mInitDone) OnInit();
            if (mSprite != null && !string.IsNullOrEmpty(mNormalSprite) && mNormalSprite == mSprite.spriteName)
            {
                mNormalSprite = value;
                SetSprite(value);
            }
            else
            {
                mNormalSprite = value;
                if (mState == State.Normal) SetSprite(value);
            }
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        mSprite = mWidget as UISprite;
        if (mSprite != null) mNormalSprite = mSprite.spriteName;
    }

    protected virtual void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            try
            {
                EventDelegate.Execute(onClick);
            }
            finally
            {
                current = null;
            }
        }
    }

    public override void SetState(State state, bool immediate)
    {
        base.SetState(state, immediate);
        switch (state)
        {
            case State.Normal: SetSprite(mNormalSprite); break;
            case State.Hover: SetSprite(string.IsNullOrEmpty(hoverSprite) ? mNormalSprite : hoverSprite); break;
            case State.Pressed: SetSprite(string.IsNullOrEmpty(pressedSprite) ? mNormalSprite : pressedSprite); break;
            case State.Disabled: SetSprite(string.IsNullOrEmpty(disabledSprite) ? mNormalSprite : disabledSprite); break;
        }
    }

    protected void SetSprite(string sp)
    {
        if (mSprite != null && !string.IsNullOrEmpty(sp) && mSprite.spriteName != sp)
        {
            mSprite.spriteName = sp;
        }
    }
}
