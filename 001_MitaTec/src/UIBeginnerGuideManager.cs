using UnityEngine;
using MitaTec;

/// <summary>
/// The beginner guide outside the fight's skill steps: guides run only while the guide is switched
/// on in the settings; a trigger (the main city after a level-up…) is told to the guide windows
/// with ge_newbie_guide_trigger; a dialog guide shows the window "GuideDlg" until it is clicked.
/// </summary>
public class UIBeginnerGuideManager
{
    public static UIBeginnerGuideManager Instance
    {
        get { return s_Instance; }
    }

    public bool IsBeginnerGuiderStarted
    {
        get { return GlobalVariables.Instance.IsNewBieGuidOpen; }
    }

    public void TriggerNewbieGuide(UINewbieGuideTriggerType type, GameObject go)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_newbie_guide_trigger", "ui", type, go);
    }

    /// <summary>
    /// Shows the guide's dialog; the click that closes it calls onFinish with the guide id.
    /// </summary>
    public void JustShowDialogGuide(int guideId, MyAction<int> onFinish)
    {
        UIManager.Instance.ShowWindowByName(c_DialogWindow);
        GameObject window = UIManager.Instance.GetWindowGoByName(c_DialogWindow);
        if (null == window)
        {
            if (null != onFinish)
            {
                onFinish(guideId);
            }
            return;
        }
        UIEventListener.Get(window).onClick = delegate(GameObject go)
        {
            UIEventListener.Get(window).onClick = null;
            UIManager.Instance.HideWindowByName(c_DialogWindow);
            if (null != onFinish)
            {
                onFinish(guideId);
            }
        };
    }

    private const string c_DialogWindow = "GuideDlg";
    private static UIBeginnerGuideManager s_Instance = new UIBeginnerGuideManager();
}
