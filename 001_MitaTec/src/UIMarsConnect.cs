/*
 * Shows the matchmaking screen for a PvP match: the local player on the left, the opponent on the
 * right and a running mm:ss timer. Player data comes from parallel lists in UIDataCache. StartImpl
 * fills in the players if those lists are already populated, and UpdateImpl retries every frame
 * until SetPVPPlayerInfo has handled an entry. Every update also advances the timer and, about
 * every five seconds, publishes a ready event to the lobby.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MitaTec;

public class UIMarsConnect : UIBase
{
    public UISprite spPlayerLeft;
    public UISprite spPlayerRight;
    public UILabel lblPlayerLevelLeft;
    public UILabel lblPlayerLevelRight;
    public UILabel lblPlayerNameLeft;
    public UILabel lblPlayerNameRight;

    public UILabel meConnectsuccess;
    public UILabel meConnectFail;
    public UILabel enemyConnectsuccess;
    public UILabel enemyConnectFail;
    public UILabel matchTime;

    /// <summary>
    /// Becomes true once any match entry has been processed, which stops UpdateImpl from filling in
    /// the player info again.
    /// </summary>
    private bool m_hasSetInfo = false;
    /// <summary>
    /// time is the number of seconds shown on the timer, and chechTime counts up toward the next
    /// ready event.
    /// </summary>
    private float time = 0f;
    private float chechTime = 0f;

    protected override void StartImpl()
    {
        try
        {            
            if (UIDataCache.Instance.gowUserMatchName.Count > 0)
            {
                SetPVPPlayerInfo();
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    protected override void UpdateImpl()
    {
        try
        {
            UpdataMatchTimeUI(RealTime.deltaTime);
            if (!m_hasSetInfo && UIDataCache.Instance.gowUserMatchName.Count > 0)
            {
                SetPVPPlayerInfo();
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void UpdataMatchTimeUI(float delta)
    {
        time += delta;
        if (time > 0 && matchTime != null)
        {
            string sm;
            // The cast applies to time before the division, so 75.3 seconds give minute 1 and
            // second 15, shown as "01:15". Minutes of 100 or more show three digits.
            int m = (int)time / 60;
            sm = m.ToString();
            if (sm.Length == 1)
            {
                sm = "0" + sm;
            }
            string ss;
            ss = ((int)time % 60).ToString();
            if (ss.Length == 1)
            {
                ss = "0" + ss;
            }

            matchTime.text = sm + ":" + ss;
        }
        chechTime += delta;
        // The counter resets to zero rather than subtracting 5, so the event fires on the first
        // frame after each span of more than 5 seconds.
        if (chechTime > 5f)
        {
            chechTime = 0f;
            LogicForGfxThread.PublishLogicEvent("ge_my_is_ready", "lobby");
        }
       
    }

    private bool IsInSameLogicServer()
    {
        int logicServerIdFirst = 0;
        int logicServerIdSecond = 0;
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null)
        {
            return (logicServerIdFirst == logicServerIdSecond);
        }
        // The first entry sets the first id and every later entry overwrites the second, so with
        // three entries the last one is the one compared.
        for (int i = 0; i < UIDataCache.Instance.gowUserMatchLogicServerId.Count; i++)
        {
            int logicServerId = UIDataCache.Instance.gowUserMatchLogicServerId[i];
            if (i == 0)
            {
                logicServerIdFirst = logicServerId;
            }
            else
            {
                logicServerIdSecond = logicServerId;
            }
        }
        bool isInSameLogicServer = true;
        // Ids of 0 or less count as the same server. This covers a list with fewer than two
        // entries and a null role, so no server suffix is added in those cases.
        if (logicServerIdFirst > 0 && logicServerIdSecond > 0) 
        {
            isInSameLogicServer = (logicServerIdFirst == logicServerIdSecond);
        }
        return isInSameLogicServer;
    }

    public void SetPVPPlayerInfo()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null)
        {
            return;
        }
        bool isFindLeftUser = false;
        // The id, level and name lists are read with the same index, so the hero id and level
        // lists must have at least as many entries as the name list.
        for (int i = 0; i < UIDataCache.Instance.gowUserMatchName.Count; i++)
        {
            m_hasSetInfo = true;
            int heroID = UIDataCache.Instance.gowUserMatchHeroId[i];
            int level = UIDataCache.Instance.gowUserMatchLevel[i];
            string nickname = UIDataCache.Instance.gowUserMatchName[i];
            // Only the first entry that matches the local role's nickname, level and hero goes to
            // the left side. Every other entry goes to the right, so when there are several
            // opponents the last one stays shown.
            if (nickname == roleInfo.Nickname && level == roleInfo.Level && heroID == roleInfo.HeroId && !isFindLeftUser)
            {
                isFindLeftUser = true;
                if (lblPlayerLevelLeft != null)
                {
                    lblPlayerLevelLeft.text = level.ToString();
                }
                if (lblPlayerNameLeft != null)
                {
                    lblPlayerNameLeft.text = nickname;
                }
                DFMUtils.Instance.SetVipMedalBeforeNickname(lblPlayerNameLeft, roleInfo.VipMedalId);

                if (spPlayerLeft != null)
                {
                    PlayerConfig player = PlayerConfigProvider.Instance.GetPlayerConfig(heroID);
                    spPlayerLeft.spriteName = player.m_PortraitForCell;
                }
            }
            else
            {
                if (lblPlayerLevelRight != null)
                {
                    lblPlayerLevelRight.text = level.ToString();
                }
                if (lblPlayerNameRight != null)
                {
                    // Outside a PvP scene, or when both players share a logic server, the plain
                    // nickname is shown. Otherwise a dictionary suffix is appended to it.
                    if (IsInSameLogicServer() || !UIDataCache.Instance.IsPvPScene())
                    {
                        lblPlayerNameRight.text = nickname;
                    }
                    else
                    {
                        string targetServerName = Dict.Get("StrDictionary_String_71");
                        lblPlayerNameRight.text = nickname + targetServerName;
                    }
                   
                }

                DFMUtils.Instance.SetVipMedalBeforeNickname(lblPlayerNameRight, GetEnemyVipmedalId(nickname));
                if (spPlayerRight != null)
                {
                    PlayerConfig player = PlayerConfigProvider.Instance.GetPlayerConfig(heroID);
                    spPlayerRight.spriteName = player.m_PortraitForCell;
                }
            }
        }
    }

    /// <summary>
    /// Looks up the opponent's vip medal by nickname in the UI user list, skipping the local actor
    /// so that a same-named entry for the local player is not picked. Returns -1 when there is no
    /// local player info or no matching user.
    /// </summary>
    private int GetEnemyVipmedalId(string nickname)
    {
        SharedGameObjectInfo selfinfo = LogicForGfxThread.PlayerSelfInfo;

        if (selfinfo == null) return -1;

        List<GfxUserInfo> userInfoList = DFMUiRoot.GfxUserInfoListForUI;

        GfxUserInfo enemyUser = userInfoList.Find((GfxUserInfo user) => { return user.m_Nick == nickname && user.m_ActorId != selfinfo.m_ActorId; });

        return (enemyUser == null) ? -1 : enemyUser.m_VipMedalId;
    }
}
