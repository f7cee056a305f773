/*
 * Keeps the client's chat state in one static ChatSystem instance: per-tab message lists,
 * unread-tab flags, the player shown in the player panel, and the voice server address. Init
 * subscribes its handlers on the gfx event bus and Release removes them, so Init has to run before
 * chat events are handled. Incoming messages are filtered by the shield list and may start voice
 * autoplay. Each one is then stored in every tab list its type maps to and announced with
 * ge_chat_ui_new_msg. Role-info and shield replies update the Cur* target fields and publish
 * ge_chat_ui_sync_player_info so the player panel redraws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using MitaTec.Network;

/// <summary>
/// One received chat message, unpacked from the ge_chat_add_msg event arguments. VoiceUrl is
/// derived from Content, and the same instance can sit in several tab lists at once.
/// </summary>
public class ChatMsgInfo
{
    public ChatMsgType Type;
    public ulong SenderGuid;
    public string SenderNickName = string.Empty;
    public int SenderHeroId;
    public int SenderVipLevel;
    public ulong TargetGuid;
    public string TargetNickName = string.Empty;
    public int TargetHeroId;
    public int TargetVipLevel;
    public string Content = string.Empty;
    public string VoiceUrl = string.Empty;
}

public class ChatSystem
{
    #region Manage the ChatSystem instance
    /// <summary>
    /// Created eagerly by the static initializer, so Instance is never null.
    /// </summary>
    private static ChatSystem s_Instance = new ChatSystem();
    public static ChatSystem Instance
    {
        get { return s_Instance; }
    }
    #endregion

    /// <summary>
    /// Read from ChatHelper on every access rather than stored; callers test single bits such as
    /// CM_MainPanel or CM_PlayerPanel.
    /// </summary>
    public ChatMode CurChatMode
    {
        get { return ChatHelper.GetChatMode(); }
    }

    public void Init()
    {
        m_MsgTypeDict.Clear();
        // Walks the five ChatType values from CT_WORLD up to (int)type 4. Each gets an empty list
        // and a cleared flag in the five-slot TabTipEnableList, which is indexed by (int)type.
        for (ChatType type = ChatType.CT_WORLD; (int)type < 5; ++type)
        {
            m_MsgTypeDict.Add(type, new List<ChatMsgInfo>());
            TabTipEnableList[(int)type] = false;
        }
        CurChatType = ChatType.CT_WORLD;
        // Backdates the last chat time by c_WorldChatCountLimitMin milliseconds (20000, so 20 s),
        // so right after Init the gap since the last chat already equals that limit.
        m_LastChatTime = DateTime.Now - TimeSpan.FromMilliseconds(c_WorldChatCountLimitMin);

        object ev;
        ev = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_init_voice", "chat", OnEventInitVoice);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }

        // Each handle is kept only when non-null, so Release unsubscribes exactly the handlers
        // that were registered.
        ev = LogicForGfxThread.EventForGfx.Subscribe<int, ulong, string, int, int, ulong, string, int, int, string>("ge_chat_add_msg", "chat", OnEventAddChatMsg);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }

        ev = LogicForGfxThread.EventForGfx.Subscribe<ulong, string, int, int, bool, bool, int>("ge_chat_info_return", "chat", OnEventChatRoleInfoReturn);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }

        ev = LogicForGfxThread.EventForGfx.Subscribe<ulong>("ge_chat_equip_info_return", "chat", OnEventChatEquipInfoReturn);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }

        ev = LogicForGfxThread.EventForGfx.Subscribe<ulong, string, AddShieldResult>("ge_chat_add_shield_return", "chat", OnEventChatAddShieldReturn);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }

        ev = LogicForGfxThread.EventForGfx.Subscribe<ulong, DelShieldResult>("ge_chat_del_shield_return", "chat", OnEventChatDelShieldReturn);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }

        ev = LogicForGfxThread.EventForGfx.Subscribe<ChatStatus>("ge_chat_status", "chat", OnEventChatStatus);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }

        ev = LogicForGfxThread.EventForGfx.Subscribe<ulong, string, AddFriendResult>("Ui.UpdateFriendAddResult", "GfxModule", OnEventNewFriend);
        if (ev != null)
        {
            m_EventList.Add(ev);
        }
    }

    public void Release()
    {
        foreach (object obj in m_EventList)
        {
            if (obj != null)
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(obj);
            }
        }
        m_EventList.Clear();
        // The lists are emptied and then the dictionary itself is cleared. After Release,
        // GetMsgTypeList returns null for every type until Init runs again or a new message
        // recreates that list.
        for (ChatType type = ChatType.CT_WORLD; (int)type < 5; ++type)
        {
            if (m_MsgTypeDict.ContainsKey(type))
            {
                m_MsgTypeDict[type].Clear();
            }
            TabTipEnableList[(int)type] = false;
        }
        m_MsgTypeDict.Clear();
        CurChatType = ChatType.CT_WORLD;
    }

    public Dictionary<ChatType, List<ChatMsgInfo>> MsgTypeDict
    {
        get { return m_MsgTypeDict; }
    }

    /// <summary>
    /// Returns the live list, not a copy. Returns null when the type has no entry, as after Clear
    /// or Release.
    /// </summary>
    public List<ChatMsgInfo> GetMsgTypeList(ChatType chatType)
    {
        if (m_MsgTypeDict.ContainsKey(chatType))
        {
            return m_MsgTypeDict[chatType];
        }
        return null;
    }

    /// <summary>
    /// Unlike Release, this keeps the event subscriptions, but it also forgets unread voices and
    /// the last message. Because the dictionary entries are removed, OnEventAddChatMsg recreates
    /// each tab list when its next message arrives.
    /// </summary>
    public void Clear()
    {
        foreach (List<ChatMsgInfo> list in m_MsgTypeDict.Values)
        {
            list.Clear();
        }

        for (ChatType type = ChatType.CT_WORLD; (int)type < 5; ++type)
        {
            TabTipEnableList[(int)type] = false;
        }
        m_MsgTypeDict.Clear();
        ChatVoice.UnreadVoiceSet.Clear();
        m_LastMsgInfo = null;
    }

    /// <summary>
    /// Adds every non-empty VoiceUrl from all tab lists into the caller's set and returns that same
    /// set. A URL stored under several tabs appears only once, because the set is a HashSet.
    /// </summary>
    public HashSet<string> GetAllVoiceUrl(ref HashSet<string> set)
    {
        foreach (List<ChatMsgInfo> list in m_MsgTypeDict.Values)
        {
            foreach (ChatMsgInfo info in list)
            {
                if (!string.IsNullOrEmpty(info.VoiceUrl))
                {
                    set.Add(info.VoiceUrl);
                }
            }
        }
        return set;
    }

    /// <summary>
    /// Returns true only when the private or the team tab has its unread flag set; flags of the
    /// other types are ignored here.
    /// </summary>
    public bool CheckTipEnable()
    {
        bool isEnable = false;
        if(TabTipEnableList != null)
        {
            for (ChatType i = ChatType.CT_WORLD; (int)i < 5; ++i)
            {
                if (i == ChatType.CT_PRIVATE || i == ChatType.CT_TEAM)
                {
                    if (TabTipEnableList[(int)i])
                    {
                        isEnable = true;
                        break;
                    }
                }
            }
        }
        return isEnable;
    }

    private void OnEventInitVoice(string voiceIp)
    {
        m_VoiceIp = voiceIp;
    }

    private void OnEventAddChatMsg(int chatMsgType, ulong senderGuid, string senderNickName, int senderHeroId, int senderVipLevel, ulong targetGuid, string targetNickName, int targetHeroId, int targetVipLevel, string content)
    {
        // Messages with sender guid 0 skip the shield check. A message from any other shielded
        // sender is dropped before anything is stored or announced.
        if (senderGuid != 0 && ChatHelper.IsUserShield(senderGuid))
        {
            return;
        }

        ChatMsgInfo info = new ChatMsgInfo();
        info.Type = (ChatMsgType)chatMsgType;
        info.SenderGuid = senderGuid;
        info.SenderNickName = senderNickName;
        info.SenderHeroId = senderHeroId;
        info.SenderVipLevel = senderVipLevel;
        info.TargetGuid = targetGuid;
        info.TargetNickName = targetNickName;
        info.TargetHeroId = targetHeroId;
        info.TargetVipLevel = targetVipLevel;
        info.Content = content;
        info.VoiceUrl = ChatHelper.GetVoiceUrl(content);

        // Voice messages from other players are marked unread. When the message type value is 3
        // and autoplay is on, the current voice is stopped, the voice UI is reset and creation of
        // the new voice starts at once. That URL is then taken out of the unread set again.
        if (!string.IsNullOrEmpty(info.VoiceUrl) && senderGuid != MitaTec.LobbyClient.Instance.CurrentRole.Guid)
        {
            ChatVoice.UnreadVoiceSet.Add(info.VoiceUrl);
            if (chatMsgType == 3 && ChatHelper.IsNeedAutoPlayVoice())
            {
                ChatVoice.CurCreateVoiceInfo = null;
                ChatVoice.AxVoice_StopVoice();
                MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_chat_reset_voice_status", "chat");
                VoiceInfo voice = new VoiceInfo();
                voice.m_VoiceServerUrl = info.VoiceUrl;
                voice.m_Status = VoiceStatus.CREATING;
                ChatVoice.CurCreateVoiceInfo = voice;
                ChatVoice.AxVoice_CreatVoice(voice.m_VoiceServerUrl);
                ChatVoice.UnreadVoiceSet.Remove(info.VoiceUrl);
            }
        }

        // One message type can map to several tabs. When it maps to none, the message is not
        // stored, not announced and not remembered as the last message.
        List<ChatType> chatTypeList = ChatHelper.GetChatTypeList(info.Type);
        if (chatTypeList != null && chatTypeList.Count > 0)
        {
            foreach (ChatType type in chatTypeList)
            {
                List<ChatMsgInfo> msgTypeList = null;
                if (m_MsgTypeDict.ContainsKey(type))
                {
                    msgTypeList = m_MsgTypeDict[type];
                }
                else
                {
                    msgTypeList = new List<ChatMsgInfo>();
                    m_MsgTypeDict.Add(type, msgTypeList);
                }
                // Trims the oldest entries down to c_MsgTypeNumMax before adding. A list of 30
                // grows to 31, and a list of 31 loses one and gains one, so it stays at 31.
                if (msgTypeList.Count > c_MsgTypeNumMax)
                {
                    int lessen = msgTypeList.Count - c_MsgTypeNumMax;
                    msgTypeList.RemoveRange(0, lessen);
                }
                msgTypeList.Add(info);

                // Only messages from someone else raise a tab's unread flag, and never on the
                // world or corps tab. ge_chat_ui_sync_tip is published once for each flagged tab.
                if (MitaTec.LobbyClient.Instance.CurrentRole != null && info.SenderGuid != MitaTec.LobbyClient.Instance.CurrentRole.Guid && type != ChatType.CT_WORLD && type != ChatType.CT_CORPS)
                {
                    TabTipEnableList[(int)type] = true;
                    LogicForGfxThread.EventForGfx.Publish("ge_chat_ui_sync_tip", "chat");
                }
            }
            // Announced once, after all tab lists have been updated, carrying the shared info
            // object.
            LogicForGfxThread.EventForGfx.Publish("ge_chat_ui_new_msg", "chat", new object[] { info });
            m_LastMsgInfo = info;
        }
    }

    private void OnEventChatRoleInfoReturn(ulong targetGuid, string targetNickName, int targetLevel, int targetPower, bool isShield, bool isOnline, int targetHeroId)
    {
        // Drops replies for any guid other than the current target, including late replies after
        // the player panel reset CurTargetGuid to 0.
        if (CurTargetGuid != targetGuid)
        {
            return;
        }

        // Fields change only while the player-panel bit is set in the chat mode. An offline target
        // keeps its last name and hero id, but level and power become -1, which the panel shows as
        // "--".
        if ((ChatSystem.Instance.CurChatMode & ChatMode.CM_PlayerPanel) != 0)
        {
            if (isOnline)
            {
                CurTargetNickName = targetNickName;
                CurTargetLevel = targetLevel;
                CurTargetPower = targetPower;
                IsCurTargetShield = isShield;
                IsCurTargetOnline = isOnline;
                CurTargetHeroId = targetHeroId;
            }
            else
            {
                IsCurTargetShield = isShield;
                IsCurTargetOnline = isOnline;
                CurTargetLevel = -1;
                CurTargetPower = -1;
            }
            LogicForGfxThread.EventForGfx.Publish("ge_chat_ui_sync_player_info", "chat");
        }
    }

    private void OnEventChatEquipInfoReturn(ulong targetGuid)
    {
    }

    private void OnEventChatAddShieldReturn(ulong targetGuid, string targetNickName, AddShieldResult result)
    {
        switch (result)
        {
            // On success this shows the ok tip, refreshes the friend window's shield list if that
            // window is open, and marks the target shielded when it is the player panel's target.
            // Each listed failure only shows its tip, and unlisted results do nothing.
            case AddShieldResult.AddShieldResult_Success:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Product_Shield_Ok);
                    SyncShieldInfoForShieldPanel();
                    SyncShieldInfoForPanelPanel(targetGuid, true);
                }
                break;
            case AddShieldResult.AddShieldResult_Error_Target_Offline:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Target_Offline);
                }
                break;
            case AddShieldResult.AddShieldResult_Error_Has_Shield:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Has_Shield);
                }
                break;
            case AddShieldResult.AddShieldResult_Error_Self_Shield:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Self_Shield);
                }
                break;
            // This tip is formatted with the target's nickname and published as a centered screen
            // tip, not passed through ShowChatStatusTip.
            case AddShieldResult.AddShieldResult_Error_Manager_Shield:
                {
                    string tip = ChatHelper.GetChatStatusTip(ChatStatus.ChatStatus_Error_Manager_Shield);
                    string final = string.Format(tip, targetNickName);
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[] { final, UIScreenTipPosEnum.AlignCenter, Vector3.zero });
                }
                break;
            case AddShieldResult.AddShieldResult_Error_Shied_List_Exceed_Limitation:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Shied_List_Exceed_Limitation);
                }
                break;
            case AddShieldResult.AddShieldResult_Error_DB_Com_Error:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_DB_Com_Error);
                }
                break;
        }
    }

    private void OnEventChatDelShieldReturn(ulong targetGuid, DelShieldResult result)
    {
        switch (result)
        {
            // Mirrors the add-shield handling: on success the target is marked unshielded, listed
            // failures only show a tip, and unlisted results are ignored.
            case DelShieldResult.DelShieldResult_Success:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Product_UnShield_Ok);
                    SyncShieldInfoForShieldPanel();
                    SyncShieldInfoForPanelPanel(targetGuid, false);
                }
                break;
            case DelShieldResult.DelShieldResult_Error_Db_Error:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_DB_Com_Error);
                }
                break;
            case DelShieldResult.DelShieldResult_Error_Not_Exist:
                {
                    ChatHelper.ShowChatStatusTip(ChatStatus.ChatStatus_Error_Not_Shield_Exist);
                }
                break;
        }
    }

    private void OnEventChatStatus(ChatStatus status)
    {
        ChatHelper.ShowChatStatusTip(status);
    }

    private void OnEventNewFriend(ulong guid, string name, AddFriendResult result)
    {
        try
        {
            // Friend-add results are shown only outside the main city scene; inside it, the method
            // returns without any tip.
            if (UIDataCache.Instance.IsMainciytScene())
            { return; }
            string tip = string.Empty;
            string end = Dict.Get("StrDictionary_String_5");
            switch (result)
            {
                case AddFriendResult.AddFriendResult_Success:
                    ChatHelper.SendScreeTipCenter("StrDictionary_String_268");
                    break;
                case AddFriendResult.AddFriendResult_You_HasApplyed:
                    tip = Dict.Get("StrDictionary_String_269");
                    // Only this case puts the player's name in front of the dictionary text. The
                    // DB error and the no-such-player result below share one centered tip.
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[] { name + tip, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0) });
                    break;
                case AddFriendResult.AddFriendResult_You_Has_Friend:
                    ChatHelper.SendScreeTipCenter("StrDictionary_String_271");
                    break;
                case AddFriendResult.AddFriendResult_You_Blocked:
                    ChatHelper.SendScreeTipCenter("StrDictionary_String_270");
                    break;
                case AddFriendResult.AddFriendResult_FriendList_Is_Full:
                    ChatHelper.SendScreeTipCenter("StrDictionary_String_272");
                    break;
                case AddFriendResult.AddFriendResult_Error_DB_OP:
                case AddFriendResult.AddFriendResult_Error_NoThisPlayer:
                    tip = Dict.Get("StrDictionary_String_273");
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[] { tip, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0) });
                    break;
                default:
                    break;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void SyncShieldInfoForPanelPanel(ulong targetGuid, bool isShield)
    {
        // Applies a confirmed shield change only when it concerns the current target and the
        // player-panel bit is set, then asks the panel to redraw.
        if (CurTargetGuid != targetGuid)
        {
            return;
        }
        if ((ChatSystem.Instance.CurChatMode & ChatMode.CM_PlayerPanel) != 0)
        {
            IsCurTargetShield = isShield;
            MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_chat_ui_sync_player_info", "chat");
        }
    }

    private void SyncShieldInfoForShieldPanel()
    {
        // The shield list is in the window named Friend, and the refresh event is sent only while
        // that window is active.
        GameObject shieldPanelGo = UIManager.Instance.GetWindowGoByName("Friend");
        if (shieldPanelGo != null && shieldPanelGo.activeSelf)
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_sync_shield_list", "ui");
        }
    }
    /// <summary>
    /// Cap used when trimming each tab list before a new message is added.
    /// </summary>
    private const int c_MsgTypeNumMax = 30;
    public ulong CurTargetGuid = 0;
    /// <summary>
    /// Unread flag per tab, indexed by (int)ChatType. Init, Release and Clear reset all five flags.
    /// </summary>
    public bool[] TabTipEnableList = new bool[5];
    private Dictionary<ChatType, List<ChatMsgInfo>> m_MsgTypeDict = new Dictionary<ChatType, List<ChatMsgInfo>>();
    private List<object> m_EventList = new List<object>();

    public ChatMsgInfo m_LastMsgInfo = null;
    public ChatType CurChatType = ChatType.CT_WORLD;
    /// <summary>
    /// -1 marks level or power as unknown. Both the player panel's OnEnableImpl and offline
    /// role-info replies set these fields to -1.
    /// </summary>
    public int CurTargetLevel = -1;
    public int CurTargetPower = -1;
    public bool IsCurTargetShield = false;
    /// <summary>
    /// Starts true, so the target counts as online until a role-info reply says otherwise.
    /// </summary>
    public bool IsCurTargetOnline = true;
    public string CurTargetNickName = string.Empty;
    public int CurTargetHeroId = 0;
    public DateTime m_LastChatTime = DateTime.Now;
    public string m_VoiceIp = string.Empty;
    internal static int c_WorldChatUnlockLevel = 5;
    /// <summary>
    /// Value in milliseconds. Init subtracts it from the current time to seed m_LastChatTime.
    /// </summary>
    internal static double c_WorldChatCountLimitMin = 20000;
};
