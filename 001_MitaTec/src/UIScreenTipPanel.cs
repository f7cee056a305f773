using UnityEngine;
using MitaTec;

/// <summary>
/// The screen tips (window "ScreenTip"). Hears ge_screen_tip and ge_screen_tip_invoke, which show the same tip:
/// its text at its position through the window's UIScreenTip, which keeps the last tip shown. A tip is not an opened
/// window: it is shown without entering the windows' open order.
/// </summary>
public class UIScreenTipPanel : UIBase
{
    public UIScreenTip m_ScreenTip;

    protected override void AwakeImpl()
    {
        foreach (string eventName in new string[] { "ge_screen_tip", "ge_screen_tip_invoke" })
        {
            m_EventList.Add(LogicForGfxThread.EventForGfx.Subscribe<string, UIScreenTipPosEnum, Vector3>(eventName, "ui", ShowScreenTip));
        }
        m_EventList.Add(LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe));
    }

    private void ShowScreenTip(string tip, UIScreenTipPosEnum pos, Vector3 offset)
    {
        m_ScreenTip.ShowScreenTip(tip, pos, offset);
        NGUITools.SetActive(gameObject, true);
        LogicForGfxThread.LogicLog("UIScreenTip: \"{0}\" at {1}", tip, pos);
    }
}
