/*
 * Null-tolerant helpers for NGUI widgets: each returns without effect when given a null label,
 * sprite, button, object or bar, and otherwise sets the one property it names. The button helpers
 * also keep a button's state colors and sprite names in step with its UISprite.
 */
using UnityEngine;

class NGUIUtils
{
    internal static void SetLabelText(UILabel lbl, string text)
    {
        if (null != lbl)
            lbl.text = text;
    }

    internal static void SetSpriteName(UISprite sp, string spName)
    {
        if (null != sp) sp.spriteName = spName;
    }

    internal static void SetGameObjectVisible(GameObject go, bool visible)
    {
        if (null != go)
            NGUITools.SetActive(go, visible);
    }

    internal static void SetTransformVisible(Transform trans, bool visible)
    {
        if (null != trans)
            NGUITools.SetActive(trans.gameObject, visible);
    }

    internal static void SetWidgetVisible(UIWidget widget, bool visible)
    {
        if ((null != widget) && (null != widget.gameObject))
            NGUITools.SetActive(widget.gameObject , visible);
    }

    internal static void SetLabelColor(UILabel lbl, Color col)
    {
        if (null != lbl)
            lbl.color = col;
    }

    internal static void SetButtonGray(UIButton btn)
    {
        if (null != btn)
        {
            UISprite sprite = btn.GetComponent<UISprite>();
            if (null == sprite)
                return;

            // Copying the grayed sprite color into every state color keeps hover and press from
            // changing the tint while the button is disabled.
            sprite.SetGray(true);
            btn.pressed = sprite.color;
            btn.hover = sprite.color;
            btn.defaultColor = sprite.color;
            btn.disabledColor = sprite.color;

            btn.isEnabled = false;
        }
    }

    internal static void SetButtonNormal(UIButton btn, Color pressed)
    {
        if (null != btn)
        {
            UISprite sprite = btn.GetComponent<UISprite>();
            if (null == sprite)
                return;

            sprite.SetGray(false);
            // The sprite is reset to white, and that white becomes the default and hover colors,
            // while the given color is used for both the pressed and disabled states.
            sprite.color = Color.white;
            btn.defaultColor = sprite.color;
            btn.pressed = pressed;
            btn.disabledColor = pressed;
            btn.hover = sprite.color;
            btn.isEnabled = true;
        }
    }

    internal static void SetButtonSprite(GameObject btn, string spriteName)
    {
        if (null == btn) return;

        UIButton button = btn.GetComponent<UIButton>();
        if (null == button) return;
        // normalSprite is set before the UISprite check, so a button without a UISprite still gets
        // its normal sprite name. ChangeButtonSprite below changes nothing unless both components
        // exist.
        button.normalSprite = spriteName;

        UISprite sp = btn.GetComponent<UISprite>();
        if (null == sp) return;
        sp.spriteName = spriteName;
    }

    internal static void SetButtonSprite(Transform btn, string spriteName)
    {
        if (null == btn) return;

        SetButtonSprite(btn.gameObject, spriteName);
    }

    internal static void ChangeButtonSprite(GameObject go, string spriteName)
    {
        if (null == go) return;

        UIButton btn = go.GetComponent<UIButton>();
        if (null == btn) return;

        UISprite sp = go.GetComponent<UISprite>();
        if (null == sp) return;

        sp.spriteName = spriteName;
        btn.normalSprite = spriteName;
    }

    internal static T GetComponent<T>(GameObject go) where T : Component
    {
        // Returns null for a null object instead of throwing.
        if (null == go)
            return default(T);

        return go.GetComponent<T>();   
    }

    internal static void SetProgressBar(UIProgressBar bar, float value)
    {
        if (null == bar) return;

        bar.value = value;
    }
}
