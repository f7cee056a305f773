using UnityEngine;
using MitaTec;

/// <summary>
/// A clickable part of a window: a click opens the window WindowName and sends EventTag on the
/// screens' channel (group "ui"); story commands change either.
/// </summary>
public class OnClickDispatcher : MonoBehaviour
{
    public string WindowName;
    public string EventTag;

    void OnClick()
    {
        if (!string.IsNullOrEmpty(WindowName))
        {
            UIManager.Instance.ShowWindowByName(WindowName);
        }
        if (!string.IsNullOrEmpty(EventTag))
        {
            LogicForGfxThread.EventForGfx.Publish(EventTag, "ui");
        }
    }
}
