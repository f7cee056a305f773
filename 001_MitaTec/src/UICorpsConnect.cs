/*
 * Shows the matchmaking wait screen before a corps battle. It listens for
 * "ge_update_corps_connect_info" pushes and also polls the current role's CorpsBattle lists once
 * per m_RefreshInterval. Both paths feed UpdateCorpsConnectInfo, which fills the friend and enemy
 * slots in order. UpdateImpl counts down m_MaxWaitTime and hides the window when time runs out or
 * when IsAllReady finds every player on both sides ready.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UICorpsConnect : UIBase
{
    const float m_MaxWaitTime = 60.0f; //最大等待时间60s
    const float m_RefreshInterval = 1.0f;   // 刷新间隔
    public List<UICorpsConnectUser> m_FriendUsers = new List<UICorpsConnectUser>();
    public List<UICorpsConnectUser> m_EnemyUsers = new List<UICorpsConnectUser>();
    public UILabel m_TimeRemain;            // 剩余时间
    /// <summary>
    /// Starts at -1 so the countdown text stays unset until the value turns positive. That happens
    /// either when UpdateCorpsConnectInfo sets it to 0 or after about a second of accumulated frame
    /// time.
    /// </summary>
    private float m_TimeElapse = -1.0f;     // 已经经过的时间
    private float m_LastRefreshTime = 0.0f; // 最近一次刷新返回时间

	// 初始化
    protected override void AwakeImpl()
    {
        try
        {
            // The list is cleared before subscribing, and both handlers' tokens are stored here.
            // An exception thrown while subscribing is logged, not rethrown.
            this.m_EventList.Clear();
            object t_token = null;
            t_token = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (null != t_token)
                this.m_EventList.Add(t_token);

            t_token = LogicForGfxThread.EventForGfx.Subscribe<List<CorpsUserUIInfo>, List<CorpsUserUIInfo>>("ge_update_corps_connect_info", "ui", UpdateCorpsConnectInfo);
            if (null != t_token)
                this.m_EventList.Add(t_token);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public void UpdateCorpsConnectInfo(List<CorpsUserUIInfo> friendUsers, List<CorpsUserUIInfo> enemyUsers)
    {
        if (m_TimeElapse < 0.0f)
            m_TimeElapse = 0.0f;
        foreach (UICorpsConnectUser friend in m_FriendUsers)
        {
            friend.gameObject.SetActive(false);
        }
        foreach (UICorpsConnectUser enemy in m_EnemyUsers)
        {
            enemy.gameObject.SetActive(false);
        }

        // Slots are matched by index, and users beyond the number of slots are skipped.
        for (int i = 0; i < friendUsers.Count; ++i)
        {
            if (m_FriendUsers.Count > i)
            {
                m_FriendUsers[i].gameObject.SetActive(true);
                m_FriendUsers[i].Init(friendUsers[i].NickName, friendUsers[i].Level, friendUsers[i].HeroId, friendUsers[i].IsReady);
            }
        }

        for (int i = 0; i < enemyUsers.Count; ++i)
        {
            if (m_EnemyUsers.Count > i)
            {
                m_EnemyUsers[i].gameObject.SetActive(true);
                m_EnemyUsers[i].Init(enemyUsers[i].NickName, enemyUsers[i].Level, enemyUsers[i].HeroId, enemyUsers[i].IsReady);
            }
        }
    }

    protected override void UpdateImpl()
    {
        m_TimeElapse += Time.deltaTime;
        if (m_TimeElapse > 0.0f && m_TimeElapse < m_MaxWaitTime)
        {
            // The cast binds before the division, so whole seconds are split: 44.7 s left becomes
            // 44, shown as "00:44".
            int minutes = (int)(m_MaxWaitTime - m_TimeElapse) / 60;
            int second = (int)(m_MaxWaitTime - m_TimeElapse) % 60;
            m_TimeRemain.text = string.Format("{0:D2}:{1:D2}", minutes, second);
        }
        if (m_TimeElapse > m_MaxWaitTime)
        {
            HideWindow();
        }

        // 自动查询对战信息
        if (Time.time > m_LastRefreshTime + m_RefreshInterval)
        {
            m_LastRefreshTime = Time.time;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            UpdateCorpsConnectInfo(role.CorpsBattle.FriendUsers, role.CorpsBattle.EnemyUsers);
            if (IsAllReady())
            {
                HideWindow();
            }
        }
    }

    private bool IsAllReady()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // An empty side counts as not ready, so the window does not close before both lists have
        // arrived.
        if (role.CorpsBattle.FriendUsers.Count == 0 || role.CorpsBattle.EnemyUsers.Count == 0)
            return false;
        foreach (CorpsUserUIInfo user in role.CorpsBattle.FriendUsers)
        {
            if (!user.IsReady)
                return false;
        }
        foreach (CorpsUserUIInfo user in role.CorpsBattle.EnemyUsers)
        {
            if (!user.IsReady)
                return false;
        }
        return true;
    }

    private void HideWindow()
    {
        UIManager.Instance.HideWindowByName("CorpsConnect");
    }
}
