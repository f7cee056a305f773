/*
 * Drives the waiting screen shown while matched players connect: it counts down a connect time
 * limit and marks each player slot as connected. AwakeImpl subscribes the handlers to logic
 * events. OnConnectWait runs from StartImpl and on each "mpvp_connect_wait" event; it resets the
 * countdown, fills the slots from the current role's match list and reports this client ready.
 * UpdateImpl then ticks the countdown each frame and carries out any hide requested by
 * OnDelayHide. OnAllReady hides the window at once, and OnUserReady flags a slot by guid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using MitaTec;

public class MpvpConnectWait : UIBase
{
    public UILabel m_WaitTimeLabel;
    public MpvpWaitUser[] m_WaitUsers;

    /// <summary>
    /// Countdown limit in seconds. OnConnectWait replaces it from config, so the 60 stays only
    /// while no config is found.
    /// </summary>
    private float m_MaxWaitTime = 60;
    private bool m_IsWaiting = false;
    private float m_WaitedTime = 0;

    /// <summary>
    /// Set by OnDelayHide and cleared by OnConnectWait, so a new wait cancels a pending hide.
    /// </summary>
    private bool m_IsDelayHide = false;
    private float m_DelayEndTime;

    protected override void AwakeImpl()
    {
        try
        {
            // Clearing first keeps m_EventList holding only the handles of this subscription
            // round; null handles are skipped.
            m_EventList.Clear();
            object handle = null;
            handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (null != handle)
            {
                m_EventList.Add(handle);
            }
            handle = LogicForGfxThread.EventForGfx.Subscribe("mpvp_connect_wait", "mpvp", OnConnectWait);
            if (null != handle)
            {
                m_EventList.Add(handle);
            }
            handle = LogicForGfxThread.EventForGfx.Subscribe("mpvp_all_ready", "mpvp", OnAllReady);
            if (null != handle)
            {
                m_EventList.Add(handle);
            }
            handle = LogicForGfxThread.EventForGfx.Subscribe<int>("mpvp_delay_hide_connect", "mpvp", OnDelayHide);
            if (null != handle)
            {
                m_EventList.Add(handle);
            }
            handle = LogicForGfxThread.EventForGfx.Subscribe<ulong>("mpvp_user_ready", "mpvp", OnUserReady);
            if (null != handle)
            {
                m_EventList.Add(handle);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Starts a countdown as soon as the window starts, without waiting for the event.
    /// </summary>
    protected override void StartImpl()
    {
        OnConnectWait();
    }

    protected override void UpdateImpl()
    {
        try
        {
            // Checked before the waiting test, so a delayed hide still fires after the countdown
            // has stopped. It uses scaled Time.time, while the countdown below uses
            // RealTime.deltaTime.
            if (m_IsDelayHide && Time.time >= m_DelayEndTime)
            {
                m_IsDelayHide=false;
                UIManager.Instance.HideWindowByName("MpvpConnect");
            }
            if (!m_IsWaiting)
            {
                return;
            }
            m_WaitedTime += RealTime.deltaTime;
            // The cast truncates toward zero, so 4.8 s left shows as 00:04 and -0.3 s shows as
            // 00:00.
            int time_left = (int)(m_MaxWaitTime - m_WaitedTime);
            if (null != m_WaitTimeLabel)
            {
                m_WaitTimeLabel.text = GetSecondString(time_left);
            }
            // Compares the float remainder rather than time_left, so the countdown stops only once
            // the limit is actually passed.
            if (m_MaxWaitTime - m_WaitedTime < 0)
            {
                m_IsWaiting = false;
            } 
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }

    }

    /// <summary>
    /// Zero-pads minutes and seconds to two digits: 75 gives "01:15" and 600 gives "10:00". Minutes
    /// are not capped at 59.
    /// </summary>
    private string GetSecondString(int second)
    {
        int minits = second / 60;
        string strmin = minits.ToString();
        if (strmin.Length == 1)
        {
            strmin = "0" + strmin;
        }
        string strsec = (second % 60).ToString();
        if (strsec.Length == 1)
        {
            strsec = "0" + strsec;
        }
        return strmin + ":" + strsec;
    }

    public void OnConnectWait()
    {
        try
        {
            m_IsDelayHide = false;
            MpvpBaseConfig config = MpvpBaseConfigProvider.Instance.GetMpvpBaseConfig(1);
            if (null != config)
            {
                // ConnectMaxTime is in milliseconds, so 30000 gives 30 seconds.
                m_MaxWaitTime = config.ConnectMaxTime / 1000.0f;
            }

            m_IsWaiting = true;
            m_WaitedTime = 0;
            if (null != m_WaitTimeLabel)
            {
                m_WaitTimeLabel.text = GetSecondString((int)m_MaxWaitTime);
            }
            InitUsers();
            LogicForGfxThread.PublishLogicEvent("ge_my_is_ready", "lobby");
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void InitUsers()
    {
        // Without a current role the list stays empty and every slot is hidden. Players beyond the
        // slot count are not shown.
        RoleInfo curRole = LobbyClient.Instance.CurrentRole;
        List<MpvpUserInfo> users = new List<MpvpUserInfo>();
        if (null != curRole)
        {
            users = curRole.MpvpManager.MatchUsers;
        }
        for (int i = 0; i < m_WaitUsers.Length; i++)
        {
            if (i < users.Count)
            {
                NGUITools.SetActive(m_WaitUsers[i].gameObject, true);
                MpvpUserInfo user = users[i];
                m_WaitUsers[i].Init(user.Guid, user.NickName, user.Level, user.HeroId, false);
            }
            else
            {
                // Clearing IsHaveUser keeps OnUserReady from matching a hidden slot.
                m_WaitUsers[i].IsHaveUser = false;
                NGUITools.SetActive(m_WaitUsers[i].gameObject, false);
            }
        }
    }

    public void OnAllReady()
    {
        try
        {
            UIManager.Instance.HideWindowByName("MpvpConnect");
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public void OnDelayHide(int delay_ms)
    {
        m_IsDelayHide = true;
        // delay_ms is in milliseconds: 1500 received at Time.time 10 hides the window once
        // Time.time reaches 11.5.
        m_DelayEndTime = Time.time + delay_ms / 1000.0f;
    }

    public void OnUserReady(ulong guid)
    {
        // Only occupied slots are compared, and the search stops at the first slot with that guid.
        for (int i = 0; i < m_WaitUsers.Length; i++)
        {
            if (m_WaitUsers[i].IsHaveUser && m_WaitUsers[i].UserGuid == guid)
            {
                m_WaitUsers[i].SetConnect(true);
                break;
            }
        }
    }


}
