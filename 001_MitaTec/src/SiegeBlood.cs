/*
 * Drives a two-sided health display with a match countdown. "ge_mpve_moba_blood" updates one of
 * two name/value/bar sets, chosen by a type of 1 or 2, and "ge_mpve_moba_counttime" starts the
 * countdown. "ge_mpve_succeed" stops it. StartTime, countDownTime and canRunCD link these handlers
 * to UpdateImpl, which renders the remaining time as mm:ss every frame while canRunCD is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class SiegeBlood : UIBase
{
    public UILabel lblName1;
    public UILabel lblName2;
    public UILabel lblProgress1;
    public UILabel lblProgress2;
    public UIProgressBar progress1;
    public UIProgressBar progress2;
    public UILabel lblTime;

    private long StartTime;
    private int countDownTime;
    private bool canRunCD = false;

    protected override void AwakeImpl()
    {
        try
        {
            // Handles are kept in the inherited m_EventList; an exception aborts the remaining
            // subscriptions and is only logged.
            object eventHandler = null;

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<int, int, int, int>("ge_mpve_moba_blood", "mpve", UpdateData);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }
            
            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_mpve_moba_counttime", "mpve", CountDown);
            if (eventHandler != null)
            {
                m_EventList.Add(eventHandler);
            }

            eventHandler = LogicForGfxThread.EventForGfx.Subscribe<int, int, int, List<Teammate>>("ge_mpve_succeed", "ui", StopCountDown);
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

    /// <summary>
    /// Any type other than 1 or 2 is ignored, and npcId is looked up again on every update to
    /// refresh the name.
    /// </summary>
    private void UpdateData(int value, int max, int type, int npcId)
    {
        if (type == 1)
        {
            if (lblName1 != null)
            {
                NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(npcId);
                if (npcConfig != null)
                {
                    lblName1.text = Dict.Get(npcConfig.m_Name);
                }
            }
            if (lblProgress1 != null)
            {
                lblProgress1.text = value + "/" + max;
            }
            if (progress1 != null)
            {
                // The bar value is the fraction value/max, so 450 of 900 gives 0.5.
                progress1.value = (float)value / (float)max;
            }
        }
        else if (type == 2)
        {
            if (lblName2 != null)
            {
                NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(npcId);
                if (npcConfig != null)
                {
                    lblName2.text = Dict.Get(npcConfig.m_Name);
                }
            }
            if (lblProgress2 != null)
            {
                lblProgress2.text = value + "/" + max;
            }
            if (progress2 != null)
            {
                progress2.value = (float)value / (float)max;
            }
        }
    }

    protected override void UpdateImpl()
    {
        try
        {
            if (lblTime != null && canRunCD)
            {
                // Remaining whole seconds are taken from elapsed local time, so 125 seconds left
                // shows "02:05". At zero or below, canRunCD clears and the last text written stays
                // on the label.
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

    private void CountDown(int countDown)
    {
        //断线重连 过滤掉时间
        if (LobbyClient.Instance.CurrentRole != null)
        {
            // The duration is shortened by whole seconds already elapsed since the role's
            // MpveStartTime, so 600 with 30500 ms elapsed becomes 570 and a late event does not
            // restart the full count.
            long mss = TimeUtility.GetLocalMilliseconds() - LobbyClient.Instance.CurrentRole.MpveStartTime;
            countDown -= (int)(mss / 1000);
        }

        // The adjusted duration is counted from now, so the time subtracted above is not taken off
        // twice.
        StartTime = TimeUtility.GetLocalMilliseconds();
        countDownTime = countDown;
        canRunCD = true;
    }

    private void StopCountDown(int result, int score, int time, List<Teammate> list)
    {
        // The result arguments are unused; clearing the flag freezes the label at its last value.
        canRunCD = false;
    }
}
