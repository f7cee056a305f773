/*
 * Drives the multiplayer PvP death countdown window. On awake it subscribes to the dead and revive
 * events. OnUserDead sets the wait, resets elapsed time, starts the countdown and shows the
 * window. UpdateImpl then redraws the mm:ss label each frame until the whole seconds left reach
 * zero. OnUserRevive stops the countdown and hides the window. The methods share state through
 * m_IsRun, m_PassedTime and m_ReviveWaitTime.
 */
using UnityEngine;

public class MpvpDeadWait : UIBase
{
    public UILabel m_CountDownLabel;
    public UILabel m_LeftReviveTimesLabel;
    private float  m_PassedTime;
    private bool   m_IsRun = false;
    private int    m_LeftReviveTimes;
    private float  m_ReviveWaitTime = 5.0f;

    protected override void AwakeImpl()
    {
        try
        {
            // Collects each subscription handle in m_EventList, skipping any subscription that
            // returned null.
            m_EventList.Clear();
            object evt = null;
            evt = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui",
                new MitaTec.MyAction(UnSubscribe));
            if (evt != null)
            {
                m_EventList.Add(evt);
            }
            evt = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int>("mpvp_user_dead", "mpvp",
                new MitaTec.MyAction<int, int>(OnUserDead));
            if (evt != null)
            {
                m_EventList.Add(evt);
            }
            evt = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("mpvp_user_revive", "mpvp",
                new MitaTec.MyAction(OnUserRevive));
            if (evt != null)
            {
                m_EventList.Add(evt);
            }
            if (m_CountDownLabel != null)
            {
                m_CountDownLabel.text = "00:05";
            }
            m_PassedTime = 0.0f;
            m_ReviveWaitTime = 5.0f;
        }
        catch (System.Exception except)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", except.Message, except.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        try
        {
            if (!m_IsRun)
            {
                return;
            }
            // Uses RealTime.deltaTime to accumulate elapsed time since the last OnUserDead.
            m_PassedTime += RealTime.deltaTime;
            // Truncates the remaining time to whole seconds. A 5.9 s wait shows 00:05 until 0.9 s
            // have passed and reaches 0 once 4.9 s have passed.
            int passedSecond = (int)(m_ReviveWaitTime - m_PassedTime);
            if (m_CountDownLabel != null)
            {
                // Pads minutes and seconds to two digits, so 75 seconds shows as 01:15.
                string minString = (passedSecond/60).ToString();
                if (minString.Length == 1)
                {
                    minString = "0" + minString;
                }
                string secondString = (passedSecond%60).ToString();
                if (secondString.Length ==1)
                {
                    secondString = "0" + secondString;
                }
                m_CountDownLabel.text = minString + ":" + secondString;
            }
            if (passedSecond <= 0)
            {
                m_IsRun = false;
            }
        }
        catch (System.Exception except)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", except.Message, except.StackTrace);
        }
    }

    public void OnUserDead(int waitTime, int leftReviveTimes)
    {
        m_IsRun = true;
        // Converts milliseconds to seconds and adds 0.9 s. For example, 5000 ms becomes a 5.9 s
        // wait.
        m_ReviveWaitTime = waitTime / 1000.0f + 0.9f;
        m_PassedTime = 0.0f;
        m_LeftReviveTimes = leftReviveTimes; 
        m_LeftReviveTimesLabel.text = string.Empty + leftReviveTimes;
        UIManager.Instance.ShowWindowByName("MpvpDeadWait");
    }

    private void OnUserRevive()
    {
        try
        {
            // Clearing the flag stops UpdateImpl from redrawing the label after a revive.
            m_IsRun = false;
            m_ReviveWaitTime = 0.0f;
            UIManager.Instance.HideWindowByName("MpvpDeadWait");
        }
        catch (System.Exception except)
        {
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", except.Message, except.StackTrace);
        }
    }
}
