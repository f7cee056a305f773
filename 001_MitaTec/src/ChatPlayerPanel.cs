/*
 * Shows the chat system's current target player (name, level, power, shield state and portrait)
 * and turns this panel's buttons into chat or lobby events about that player. All player data
 * lives in the shared ChatSystem.Instance fields, and the panel mostly only reads them: enabling
 * it blanks level and power, and closing it clears the target guid. When ChatSystem gets the
 * target's role info or a shield reply, it publishes ge_chat_ui_sync_player_info, which AwakeImpl
 * subscribes to so the panel can redraw. Every action button except close first checks that the
 * target is online, and the team, corps and challenge buttons check the main city scene before
 * that.
 */
using System;
using UnityEngine;
using MitaTec;
using MitaTec.Network;

public class ChatPlayerPanel : UIBase
{
    public UILabel m_NickNameLabel;
    public UILabel m_LevelLabel;
    public UILabel m_PowerLabel;
    public UILabel m_ShieldLabel;
    public UISprite m_PortaintSprite;

    protected override void AwakeImpl()
    {
        try
        {
            object e = null;
            // The returned handle is kept in m_EventList so OnDestroyImpl can unsubscribe it
            // later; a null handle is not stored.
            e = LogicForGfxThread.EventForGfx.Subscribe("ge_chat_ui_sync_player_info", "chat", OnEventSyncPlayerInfo);
            if (e != null)
            {
                m_EventList.Add(e);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            // Unsubscribes every stored handle and empties the list, so no callback into this
            // destroyed panel stays on the event bus.
            foreach (object obj in m_EventList)
            {
                if (obj != null)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(obj);
                }
            }
            m_EventList.Clear();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            // Level and power go to -1 before the redraw, so both show "--" until ChatSystem
            // receives fresh role info for the target; name, shield state and portrait keep their
            // last values.
            ChatSystem.Instance.CurTargetLevel = -1;
            ChatSystem.Instance.CurTargetPower = -1;
            OnEventSyncPlayerInfo();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // - button defines
    public void OnClickPrivateButton()
    {
        if (!ChatSystem.Instance.IsCurTargetOnline)
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Target_Offline);
            return;
        }
        // The panel hides itself first. If the chat main panel's bit is set in the chat mode, that
        // panel is told to switch to the private tab and to prefill its input with the target's
        // private-chat prefix. Otherwise CurChatType is set to private before ChatMainPanel is
        // shown.
        UIManager.Instance.HideWindowByName("ChatPlayerPanel");
        if ((ChatSystem.Instance.CurChatMode & ChatMode.CM_MainPanel) != 0)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_chat_ui_switch_tab", "chat", new object[] { ChatType.CT_PRIVATE });
            LogicForGfxThread.EventForGfx.Publish("ge_chat_ui_input_txt", "chat", new object[] { ChatHelper.FormatPrivateChatPrefix(ChatSystem.Instance.CurTargetNickName), true });
        }
        else
        {
            ChatSystem.Instance.CurChatType = ChatType.CT_PRIVATE;
            UIManager.Instance.ShowWindowByName("ChatMainPanel");
        }
    }

    public void OnClickFriendButton()
    {
        if (!ChatSystem.Instance.IsCurTargetOnline)
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Target_Offline);
            return;
        }
        // Only the target guid is sent, as a lobby event to the logic side.
        LogicForGfxThread.PublishLogicEvent("ge_add_friend_by_guid", "lobby", new object[] { ChatSystem.Instance.CurTargetGuid});
    }

    public void OnClickTeamButton()
    {
        // The city check runs before the online check, so outside the main city the NoInCity tip
        // is shown even for an offline target.
        if (!UIDataCache.Instance.IsMainciytScene())
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_NoInCity);
            return;
        }

        if (!ChatSystem.Instance.IsCurTargetOnline)
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Target_Offline);
            return;
        }
        // The centered notice is formatted with the target's nickname and is skipped when the
        // dictionary entry is empty; the invite is published either way.
        string tipsContent = Dict.Get("StrDictionary_String_292");
        if (!string.IsNullOrEmpty(tipsContent))
        {
            string final = string.Format(tipsContent, ChatSystem.Instance.CurTargetNickName);
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[] { final, UIScreenTipPosEnum.AlignCenter, Vector3.zero });
        }
        LogicForGfxThread.PublishLogicEvent("ge_pinvite_team_by_guid", "lobby", new object[] { ChatSystem.Instance.CurTargetGuid});
    }

    public void OnClickCorpsButton()
    {
        if (!UIDataCache.Instance.IsMainciytScene())
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_NoInCity);
            return;
        }

        if (!ChatSystem.Instance.IsCurTargetOnline)
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Target_Offline);
            return;
        }
        LogicForGfxThread.PublishLogicEvent("ge_indirect_join_corps", "lobby", new object[] { ChatSystem.Instance.CurTargetGuid });
    }

    public void OnClickShieldButton()
    {
        if (!ChatSystem.Instance.IsCurTargetOnline)
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Target_Offline);
            return;
        }
        // Works as a toggle: a shielded target gets a remove request, and any other target gets an
        // add request. IsCurTargetShield itself changes only when ChatSystem handles the reply.
        if (ChatSystem.Instance.IsCurTargetShield)
        {
            LogicForGfxThread.PublishLogicEvent("ge_chat_del_shield", "lobby", new object[] { ChatSystem.Instance.CurTargetGuid});
        }
        else
        {
            LogicForGfxThread.PublishLogicEvent("ge_chat_add_shield", "lobby", new object[] { ChatSystem.Instance.CurTargetGuid });
        }
    }
    public void OnClickChallengeButton()
    {
        if (!UIDataCache.Instance.IsMainciytScene())
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_NoInCity);
            return;
        }

        if (!ChatSystem.Instance.IsCurTargetOnline)
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Target_Offline);
            return;
        }
        LogicForGfxThread.PublishLogicEvent("ge_request_dare_by_guid", "lobby", new object[] { ChatSystem.Instance.CurTargetGuid });
    }

    public void OnClickCloseButton()
    {
        UIManager.Instance.HideWindowByName("ChatPlayerPanel");
        // With the guid reset to 0, ChatSystem drops late role-info and shield replies for the
        // previous target, because both handlers compare CurTargetGuid with the guid in the reply.
        ChatSystem.Instance.CurTargetGuid = 0;
    }

    /// <summary>
    /// Redraws every widget from ChatSystem.Instance, skipping any widget that is not assigned. A
    /// negative level or power means unknown: level 37 shows "Lv.37", while -1 shows "--".
    /// </summary>
    private void OnEventSyncPlayerInfo()
    {
        if (m_NickNameLabel != null)
        {
            m_NickNameLabel.text = ChatSystem.Instance.CurTargetNickName;
        }

        if (m_LevelLabel != null)
        {
            if (ChatSystem.Instance.CurTargetLevel >= 0)
            {
                m_LevelLabel.text = "Lv." + ChatSystem.Instance.CurTargetLevel;
            }
            else
            {
                m_LevelLabel.text = "--";
            }
        }

        if (m_PowerLabel != null)
        {
            if (ChatSystem.Instance.CurTargetPower >= 0)
            {
                m_PowerLabel.text = string.Empty + ChatSystem.Instance.CurTargetPower;
            }
            else
            {
                m_PowerLabel.text = "--";
            }
        }

        if (m_ShieldLabel != null)
        {
            if (ChatSystem.Instance.IsCurTargetShield)
            {
                // The two dictionary entries give the label text for the shielded and the
                // unshielded state.
                m_ShieldLabel.text = Dict.Get("StrDictionary_String_929");
            }
            else
            {
                m_ShieldLabel.text = Dict.Get("StrDictionary_String_930");
            }
        }

        if (m_PortaintSprite != null)
        {
            // The portrait is grayed out while the target is offline and shown in color while it
            // is online.
            m_PortaintSprite.spriteName = ChatHelper.GetHeroPortrait(ChatSystem.Instance.CurTargetHeroId);
            if (ChatSystem.Instance.IsCurTargetOnline)
            {
                m_PortaintSprite.SetGray(false);
            }
            else
            {
                m_PortaintSprite.SetGray(true);
            }
        }
    }
}
