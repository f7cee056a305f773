// Stand-in for the NGUI plug-in (UIInput): an input field that keeps its value (cut to characterLimit),
// shows it on its label, runs onChange/onSubmit while UIInput.current is this input, and is selected
// through UICamera.selectedObject. TouchKeyboard (an in-house addition) is the on-screen keyboard
// opened for the field on a phone; with no device there is none and it stays null.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public int characterLimit = 0;
    public string defaultText = "";
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    protected string mValue;
    protected TouchScreenKeyboard mKeyboard;

    public TouchScreenKeyboard TouchKeyboard
    {
        get { return mKeyboard; }
    }

    public string value
    {
        get { return mValue ?? ""; }
        set
        {
            if (value == null) value = "";
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (mValue != value)
            {
                mValue = value;
                UpdateLabel();
                ExecuteOnChange();
            }
        }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (!value)
            {
                if (isSelected) UICamera.selectedObject = null;
            }
            else UICamera.selectedObject = gameObject;
        }
    }

    protected virtual void OnSelect(bool isSelected)
    {
        if (isSelected)
        {
            selection = this;
        }
        else if (selection == this)
        {
            selection = null;
            mKeyboard = null;
        }
    }

    public void Submit()
    {
        if (current == null)
        {
            current = this;
            try
            {
                EventDelegate.Execute(onSubmit);
            }
            finally
            {
                current = null;
            }
        }
    }

    protected void ExecuteOnChange()
    {
        if (current == null && EventDelegate.IsValid(onChange))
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

    public void UpdateLabel()
    {
        if (label != null)
        {
            label.text = string.IsNullOrEmpty(mValue) ? defaultText : mValue;
        }
    }
}
