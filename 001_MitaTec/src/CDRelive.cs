/*
 * Shows a revive countdown window. The "ge_cd_relive" event supplies a duration in seconds,
 * records the local start time and opens the window. Each frame, UpdateImpl recomputes the
 * remaining seconds from elapsed time and writes them as mm:ss, and "ge_on_role_relive" hides the
 * window. StartTime, countDownTime and canRunCD link the event handler to the update, so the
 * update does nothing until ShowCDRelive has run.
 */
using System;
using UnityEngine;
using MitaTec;

public class CDRelive : UIBase
{
    public UILabel lblTime;

    private long StartTime;
    private int countDownTime;
    private bool canRunCD = false;

    protected override void AwakeImpl()
    {
        try
        {
            // Each non-null subscription handle is kept in the inherited m_EventList; an exception
            // here skips any later subscriptions and is only logged.
            object eventHandler = null;

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_cd_relive", "ui", ShowCDRelive);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            } 

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe("ge_on_role_relive", "ui", HideCDRelive);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }  
    
            eventHandler = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void ShowCDRelive(int time)
    {
        // Time is measured from this moment, so a repeated event restarts the countdown with the
        // new duration.
        StartTime = TimeUtility.GetLocalMilliseconds();
        countDownTime = time;
        canRunCD = true;

        UIManager.Instance.ShowWindowByName("CDRelive");
    }

    private void HideCDRelive()
    {
        UIManager.Instance.HideWindowByName("CDRelive");
    }

    protected override void UpdateImpl()
    {
        try
        {
            if (lblTime != null && canRunCD)
            {
                // Elapsed milliseconds are integer-divided to whole seconds: 90 seconds with 5500
                // ms elapsed gives 90 - 5 = 85, shown as "01:25".
                long deltaTime = countDownTime - (TimeUtility.GetLocalMilliseconds() - StartTime) / 1000;
                string _1 = (deltaTime / 60).ToString();
                if (_1.Length == 1)
                {
                    _1 = "0" + _1;
                }

                string _2 = (deltaTime % 60).ToString();
                if (_2.Length == 1)
                {
                    _2 = "0" + _2;
                }

                lblTime.text = _1 + ":" + _2;

                // Once the remaining time reaches zero or below, the flag clears and the text
                // written above stays on the label.
                if (deltaTime <= 0)
                {
                    _1 = "00";
                    _2 = "00";
                    canRunCD = false;
                }
            }
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
