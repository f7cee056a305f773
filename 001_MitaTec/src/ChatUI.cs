/*
 * Drives the two chat windows: a full panel with four channel tabs, a message list, text input and
 * press-to-talk voice recording, and a compact panel that shows the latest message and an unread
 * tip. Both panels subscribe to "chat" events in AwakeImpl, keep the returned handles in
 * m_EventList, and release them in OnDestroyImpl. Shared state lives in ChatSystem.Instance: the
 * current channel, the per-channel unread flags, the stored messages and the last world-chat time.
 * Outgoing text leaves through a "ge_send_chat" logic event. Voice state is held in the static
 * ChatVoice.CurRecordVoiceInfo, which the press, release and drag handlers hand between each
 * other.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using MitaTec.Network;

public class ChatMainPanel : UIBase
{
    /// <summary>
    /// Sprite names for the selected and unselected tab looks. SyncChatTab writes one of them to
    /// each tab.
    /// </summary>
    private const string HighLight = "biao-qian-an-niu2";
    private const string AshLight = "biao-qian-an-niu1";
    /// <summary>
    /// Tab backgrounds indexed by channel value minus one, so channel value 1 uses slot 0. Both
    /// arrays are filled in the inspector.
    /// </summary>
    public UISprite[] spSelectArr = new UISprite[4];
    /// <summary>
    /// Unread-tip badges, one per tab, using the same channel-minus-one indexing as spSelectArr.
    /// </summary>
    public UISprite[] spTabArr = new UISprite[4];
    private UILabel m_ContentLabel = null;
    private UILabel m_InputLabel = null;
    private UIInput m_Input = null;
    private UIChatList m_ChatList = null;
    private GameObject m_PanelObj = null;
    private UISprite m_PanelBgSprite = null;
    private UISprite m_SmileSprite = null;
    private GameObject m_RecordObj = null;

    /// <summary>
    /// Each Subscribe result is kept only when non-null, so OnDestroyImpl can unsubscribe exactly
    /// what was registered. Without this, handlers would stay attached after the panel is
    /// destroyed.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            object tmpObj = null;
            tmpObj = LogicForGfxThread.EventForGfx.Subscribe<ChatMsgInfo>(
                "ge_chat_ui_new_msg",
                "chat",
                OnEventAddChatMsg);
            if (null != tmpObj)
            {
                m_EventList.Add(tmpObj);
            }

            tmpObj = LogicForGfxThread.EventForGfx.Subscribe<string, bool>(
               "ge_chat_ui_input_txt",
               "chat",
               OnEventAddInputTxt);
            if (null != tmpObj)
            {
                m_EventList.Add(tmpObj);
            }

            tmpObj = LogicForGfxThread.EventForGfx.Subscribe<string>(
               "ge_chat_ui_append_input_txt",
               "chat",
               OnEventAppendInputTxt);
            if (null != tmpObj)
            {
                m_EventList.Add(tmpObj);
            }

            tmpObj = LogicForGfxThread.EventForGfx.Subscribe<ChatType>(
               "ge_chat_ui_switch_tab",
               "chat",
               SwitchChatTab);
            if (null != tmpObj)
            {
                m_EventList.Add(tmpObj);
            }

            tmpObj = LogicForGfxThread.EventForGfx.Subscribe(
               "ge_chat_ui_scroll_end",
               "chat",
               OnEventScrollEnd);
            if (null != tmpObj)
            {
                m_EventList.Add(tmpObj);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Unsubscribes every handle stored by AwakeImpl, then clears the list so a second call does
    /// nothing.
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try
        {
            foreach (var item in m_EventList)
            {
                if (null != item)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(item);
                }
            }
            m_EventList.Clear();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Looks up child widgets by path; each lookup that fails leaves its field null. The null
    /// checks elsewhere in the class depend on that. The voice button gets a drag handler here so
    /// that dragging away can cancel a recording.
    /// </summary>
    protected override void StartImpl()
    {
        try
        {
            Transform contentObj = transform.Find("panel/textlist/content");
            if (null != contentObj)
            {
                m_ContentLabel = contentObj.gameObject.GetComponent<UILabel>();
            }

            Transform inputContentObj = transform.Find("panel/input/content");
            if (null != inputContentObj)
            {
                m_InputLabel = inputContentObj.gameObject.GetComponent<UILabel>();
            }

            Transform inputObj = transform.Find("panel/input");
            if (null != inputObj)
            {
                m_Input = inputObj.gameObject.GetComponent<UIInput>();
            }

            Transform listObj = transform.Find("panel/textlist");
            if (null != listObj)
            {
                m_ChatList = listObj.gameObject.GetComponent<UIChatList>();
            }

            Transform panelObj = transform.Find("panel");
            if (null != panelObj)
            {
                m_PanelObj = panelObj.gameObject;
            }

            Transform bgObj = transform.Find("panel/background");
            if (null != bgObj)
            {
                m_PanelBgSprite = bgObj.gameObject.GetComponent<UISprite>();
            }

            Transform smileObj = transform.Find("panel/smile");
            if (null != smileObj)
            {
                m_SmileSprite = smileObj.gameObject.GetComponent<UISprite>();
            }

            Transform recordObj = transform.Find("panel/voice");
            if (null != recordObj)
            {
                m_RecordObj = recordObj.gameObject;
                UIEventListener.Get(m_RecordObj).onDrag = OnDragVoiceButton;
            }

            // Start and OnEnable both reload the tab. Messages that arrived while the panel was
            // inactive are skipped by OnEventAddChatMsg, so this rebuild is how they appear.
            LoadCurChatTab();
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
            LoadCurChatTab();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Closes the emotion picker together with the chat panel when the emotion-panel bit is set in
    /// the chat mode flags.
    /// </summary>
    protected override void OnDisableImpl()
    {
        try
        {
            if ((ChatSystem.Instance.CurChatMode & ChatMode.CM_EmotionPanel) != 0)
            {
                UIManager.Instance.HideWindowByName("ChatEmotionPanel");
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Runs every frame. While the input has focus and the on-screen keyboard is visible, it raises
    /// the panel just far enough to clear the keyboard; otherwise it returns the panel to the
    /// origin.
    /// </summary>
    protected override void UpdateImpl()
    {
        try
        {
            if (null != m_Input && m_Input.isSelected && TouchScreenKeyboard.visible
                && null != m_PanelObj && null != m_PanelBgSprite)
            {
                // Example: Screen.height 1080 and a background 680 device pixels tall gives a gap
                // of (1080-680)/2 = 200 below a centred background. A 500-pixel keyboard then
                // gives delta 300, which is converted back to panel units before the panel is
                // moved up.
                float bgHeightInPanel = ChatHelper.ConvertScreenToDevice(m_PanelBgSprite, m_PanelBgSprite.height);
                float contextDeltaHeight = (Screen.height - bgHeightInPanel) / 2.0f;
                float keyboardHeight = ChatHelper.GetKeyboardHeight(m_PanelBgSprite);
                float delta = keyboardHeight - contextDeltaHeight;
                if (delta > 0)
                {
                    delta = ChatHelper.ConvertDeviceToScreen(m_PanelBgSprite, delta);
                    m_PanelObj.transform.localPosition = new Vector3(0, delta, 0);
                }
            }
            else
            {
                m_PanelObj.transform.localPosition = Vector3.zero;
            }

            if (null != m_Input)
            {
                // When the keyboard has closed but the input still reports focus, the focus is
                // dropped. That lets the branch above reset the panel position on the next frame.
                TouchScreenKeyboard tmpKeyboard = m_Input.TouchKeyboard;
                if (!TouchScreenKeyboard.visible && m_Input.isSelected && tmpKeyboard != null)
                {
                    m_Input.isSelected = false;
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public void OnClickCloseButton()
    {
        UIManager.Instance.HideWindowByName("ChatMainPanel");
    }

    /// <summary>
    /// Each tab button clears the private-chat target before switching. SyncInput then starts the
    /// input empty instead of with an old recipient prefix.
    /// </summary>
    public void OnClickWorldTab()
    {
        ChatSystem.Instance.CurTargetGuid = 0;
        SwitchChatTab(ChatType.CT_WORLD);
    }

    public void OnClickPrivateTab()
    {
        ChatSystem.Instance.CurTargetGuid = 0;
        SwitchChatTab(ChatType.CT_PRIVATE);
    }

    public void OnClickTeamTab()
    {
        ChatSystem.Instance.CurTargetGuid = 0;
        SwitchChatTab(ChatType.CT_TEAM);
    }

    public void OnClickCorpsTab()
    {
        ChatSystem.Instance.CurTargetGuid = 0;
        SwitchChatTab(ChatType.CT_CORPS);
    }

    public void OnConfirmChatMsg()
    {
    }

    /// <summary>
    /// Validates the text for the current channel, filters sensitive words with '*', publishes it
    /// to the lobby, and resets the input. Any failed check shows a status tip and returns without
    /// sending.
    /// </summary>
    public void OnSendChatMsg()
    {
        if (null == m_Input) { return; }               

        // Emptiness is tested after StripSymbols. Input that holds only markup symbols counts as
        // blank.
        string tmpStr = NGUIText.StripSymbols(m_Input.value);
        if (string.IsNullOrEmpty(tmpStr)) {ChatHelper.ShowChatStatusTip(ChatStatus.CS_CannotBeBlankSpace); return; }

        RoleInfo tmpRole = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == tmpRole) { return; }
               
        ChatMsgType tmpMsgType = ChatHelper.GetChatMsgType(ChatSystem.Instance.CurChatType);
        string tmpNickname = string.Empty;
        string tmpContent = string.Empty;
        if (ChatSystem.Instance.CurChatType == ChatType.CT_PRIVATE)
        {
            // Private text must carry a recipient. ParsePrivateChat splits it into nickname and
            // content, and any status other than success is reported and stops the send.
            ChatMsgStatus result = ChatHelper.ParsePrivateChat(tmpStr, out tmpNickname, out tmpContent);
            if (result != ChatMsgStatus.CMS_Success)
            {
                ChatHelper.SendChatTip(result);
                return;
            }
            tmpContent = SensitiveWordManager.Instance.FilterChatWord(tmpContent, '*');
            LogicForGfxThread.PublishLogicEvent("ge_send_chat", "lobby", (int)tmpMsgType, tmpNickname, tmpContent);
            // After a private send the input is refilled with that recipient's prefix, so the next
            // message goes to the same person.
            OnEventAddInputTxt(ChatHelper.FormatPrivateChatPrefix(tmpNickname));
        }
        else if (ChatSystem.Instance.CurChatType == ChatType.CT_WORLD)
        {
            if (tmpRole.Level < ChatSystem.c_WorldChatUnlockLevel) 
            {
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_LevelLimit); 
                return; 
            }           

            // World chat is rate-limited: the time since the last world message, in milliseconds,
            // must reach c_WorldChatCountLimitMin. The timestamp is updated only when a send
            // passes, so rejected attempts do not restart the wait.
            double deltaLogic = (DateTime.Now - ChatSystem.Instance.m_LastChatTime).TotalMilliseconds;
            if (deltaLogic >= ChatSystem.c_WorldChatCountLimitMin)
            {
                ChatSystem.Instance.m_LastChatTime = DateTime.Now;
            }
            else
            {
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_TooFrequently);
                return;
            }
            
            tmpContent = SensitiveWordManager.Instance.FilterChatWord(tmpStr, '*');
            LogicForGfxThread.PublishLogicEvent("ge_send_chat", "lobby", (int)tmpMsgType, string.Empty, tmpContent);
            OnEventAddInputTxt(string.Empty);
        }
        else if (ChatSystem.Instance.CurChatType == ChatType.CT_TEAM)
        {
            // Team and corps messages need a group that exists and has at least one member; a null
            // group or an empty member list shows the matching tip.
            if (null == tmpRole.Group || null == tmpRole.Group.Members || tmpRole.Group.Members.Count <= 0) 
            {
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_TeamUnavailable); 
                return;
            }

            tmpContent = SensitiveWordManager.Instance.FilterChatWord(tmpStr, '*');
            LogicForGfxThread.PublishLogicEvent("ge_send_chat", "lobby", (int)tmpMsgType, string.Empty, tmpContent);
            OnEventAddInputTxt(string.Empty);
        }
        else if (ChatSystem.Instance.CurChatType == ChatType.CT_CORPS)
        {
            if (null == tmpRole.Corps || null == tmpRole.Corps.Members || tmpRole.Corps.Members.Count <= 0) 
            {
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_CorpsUnavailable);
                return;
            }

            tmpContent = SensitiveWordManager.Instance.FilterChatWord(tmpStr, '*');
            LogicForGfxThread.PublishLogicEvent("ge_send_chat", "lobby", (int)tmpMsgType, string.Empty, tmpContent);
            OnEventAddInputTxt(string.Empty);
        }
        else
        {
            tmpContent = SensitiveWordManager.Instance.FilterChatWord(tmpStr, '*');
            LogicForGfxThread.PublishLogicEvent("ge_send_chat", "lobby", (int)tmpMsgType, string.Empty, tmpContent);
            OnEventAddInputTxt(string.Empty);
        }
    }

    public void OnClickEmotionButton()
    {
        UIManager.Instance.ShowWindowByName("ChatEmotionPanel");
        // Places the emotion picker at the smile button's local position. This assumes both share
        // a parent coordinate space.
        GameObject obj = UIManager.Instance.GetWindowGoByName("ChatEmotionPanel") as GameObject;
        if(null != obj && null != m_SmileSprite) { obj.transform.localPosition = m_SmileSprite.transform.localPosition; }
    }

    /// <summary>
    /// Stops any playback and clears the playing voice before starting a recording. The new
    /// VoiceInfo records the channel's message type and, for private chat, the current target
    /// nickname, so the finished clip is sent to the right place.
    /// </summary>
    public void OnPressedVoiceButton()
    {
        ChatVoice.CurCreateVoiceInfo = null;
        ChatVoice.AxVoice_StopVoice();

        LogicForGfxThread.EventForGfx.Publish("ge_chat_reset_voice_status", "chat");

        UIManager.Instance.ShowWindowByName("ChatRecordPanel");

        VoiceInfo tmpVoice = new VoiceInfo();
        tmpVoice.Reset();
        tmpVoice.m_MsgType = ChatHelper.GetChatMsgType(ChatSystem.Instance.CurChatType);
        if (ChatSystem.Instance.CurChatType == ChatType.CT_PRIVATE)
        {
            tmpVoice.m_Nickname = ChatSystem.Instance.CurTargetNickName;
        }
        tmpVoice.m_Status = VoiceStatus.RECORDING;
        ChatVoice.CurRecordVoiceInfo = tmpVoice;

        ChatVoice.AxVoice_BeginRecord();
    }

    /// <summary>
    /// Completes the recording only if it is still in RECORDING state. After a drag-cancel,
    /// CurRecordVoiceInfo is null, so releasing the button does nothing more.
    /// </summary>
    public void OnReleaseVoiceButton()
    {
        UIManager.Instance.HideWindowByName("ChatRecordPanel");
        VoiceInfo tmpVoice = ChatVoice.CurRecordVoiceInfo;
        if (null != tmpVoice && tmpVoice.m_Status == VoiceStatus.RECORDING)
        {
            ChatVoice.AxVoice_CompleteRecord(tmpVoice.m_VoiceId);
        }
    }

    /// <summary>
    /// Cancels the recording once the touch has moved at least 0.2 world units from the voice
    /// button. For example, a finger 0.3 units away completes and then discards the clip. Setting
    /// CurRecordVoiceInfo to null is what stops later drag events and the release handler from
    /// acting on it again.
    /// </summary>
    public void OnDragVoiceButton(GameObject go, Vector2 delta)
    {
        Vector2 touchPos = UICamera.currentTouch.pos;
        Vector3 tmpWorldPos = UICamera.mainCamera.ScreenToWorldPoint(new Vector3(
            touchPos.x, touchPos.y, 0));
        if ((go.transform.position - tmpWorldPos).magnitude >= 0.2f && null != ChatVoice.CurRecordVoiceInfo)
        {
            ChatVoice.AxVoice_CompleteRecord(ChatVoice.CurRecordVoiceInfo.m_VoiceId);
            ChatVoice.CurRecordVoiceInfo.Reset();
            ChatVoice.CurRecordVoiceInfo = null;
            ChatHelper.ShowChatStatusTip(ChatStatus.CS_VoiceMessageCanceled);
        }
    }

    /// <summary>
    /// Restores the saved channel, then redraws each tab's unread badge from TabTipEnableList for
    /// channel values up to 4.
    /// </summary>
    private void LoadCurChatTab()
    {
        SwitchChatTab(ChatSystem.Instance.CurChatType);
        for (ChatType i = ChatType.CT_WORLD; (int)i < 5; ++i)
        {
            SyncChatTabTip(i, ChatSystem.Instance.TabTipEnableList[(int)i]);
        }
    }

    /// <summary>
    /// The order matters. SyncChatTab stores the new channel in CurChatType, and SyncInput reads
    /// CurChatType rather than its parameter. The channel's unread flag is cleared because its
    /// messages are now on screen, and the list scrolls to the newest entry.
    /// </summary>
    private void SwitchChatTab(ChatType chatType)
    {
        SyncChatTab(chatType);

        SyncContentByChatType(chatType);

        SyncInput(chatType);

        ChatSystem.Instance.TabTipEnableList[(int)chatType] = false;        
        SyncChatTabTip(chatType, ChatSystem.Instance.TabTipEnableList[(int)chatType]);
        
        OnEventScrollEnd();
    }

    /// <summary>
    /// Highlights the tab at index channel-1 and dims the others. The button's normalSprite is set
    /// too, so the button keeps the chosen look after hover or press states end.
    /// </summary>
    private void SyncChatTab(ChatType chatType)
    {
        if (null == spSelectArr || spSelectArr.Length == 0)
        {
            LogicForGfxThread.GfxErrorLog("SwitchChatTab tab null");
            return;
        }

        ChatSystem.Instance.CurChatType = chatType;
        int tmpTabIndex = (int)chatType - 1;
        for (int i = 0; i < spSelectArr.Length; ++i)
        {
            if (i == tmpTabIndex)
            {
                spSelectArr[i].spriteName = HighLight;
                UIButton tmpButton = spSelectArr[i].GetComponent<UIButton>();
                if (null != tmpButton) { tmpButton.normalSprite = HighLight; }
            }
            else
            {
                spSelectArr[i].spriteName = AshLight;
                UIButton tmpButton = spSelectArr[i].GetComponent<UIButton>();
                if (null != tmpButton) { tmpButton.normalSprite = AshLight; }
            }
        }
    }

    /// <summary>
    /// Shows or hides one tab's unread badge. An index past the end of spTabArr is logged and
    /// ignored.
    /// </summary>
    private void SyncChatTabTip(ChatType chatType, bool isActive)
    {       
        int tmpTabIndex = (int)chatType - 1;
        if (null == spTabArr || spTabArr.Length == 0)
        {
            LogicForGfxThread.GfxErrorLog("NotifyChatTabTip tab null");
            return;
        }
        if (spTabArr.Length <= tmpTabIndex)
        {
            LogicForGfxThread.GfxErrorLog("NotifyChatTabTip tab index err");
            return;
        }

        UISprite tmpSprite = spTabArr[tmpTabIndex];
        if (null != tmpSprite) { tmpSprite.gameObject.SetActive(isActive); }
    }

    /// <summary>
    /// Rebuilds the list from the messages stored for the channel. Messages that format to an empty
    /// string are skipped, and Rebuild still runs on an empty list, so the list is shown empty.
    /// </summary>
    private void SyncContentByChatType(ChatType chatType)
    {
        if (null == m_ChatList) { return; }
        m_ChatList.Clear();
        List<ChatMsgInfo> tmpList = ChatSystem.Instance.GetMsgTypeList(chatType);
        if (null != tmpList && tmpList.Count > 0)
        {
            foreach(var item in tmpList)
            {
                string tmpContent = ChatHelper.FormatChatContent(item, true, true);
                if (!string.IsNullOrEmpty(tmpContent)) { m_ChatList.Add(tmpContent); }
            }
        }
        m_ChatList.Rebuild();
    }

    /// <summary>
    /// A private channel with a known target starts the input with that target's prefix; any other
    /// case clears the input.
    /// </summary>
    private void SyncInput(ChatType chatType)
    {
        if (ChatSystem.Instance.CurChatType == ChatType.CT_PRIVATE
            && !string.IsNullOrEmpty(ChatSystem.Instance.CurTargetNickName))
        {
            OnEventAddInputTxt(ChatHelper.FormatPrivateChatPrefix(ChatSystem.Instance.CurTargetNickName));
        }
        else
        {
            OnEventAddInputTxt(string.Empty);
        }
    }

    /// <summary>
    /// A message can belong to several channel tabs. For tabs other than the open one, the badge is
    /// redrawn from the stored unread flag. For the open tab, the text is appended and its flag is
    /// cleared, since it is now visible.
    /// </summary>
    private void OnEventAddChatMsg(ChatMsgInfo info)
    {
        if (!gameObject.activeSelf) { return; }

        List<ChatType> tmpTypeList = ChatHelper.GetChatTypeList(info.Type);
        if (null != tmpTypeList && tmpTypeList.Count > 0)
        {
            foreach (var item in tmpTypeList)
            {
                if (ChatSystem.Instance.CurChatType != item)
                {
                    SyncChatTabTip(item, ChatSystem.Instance.TabTipEnableList[(int)item]);
                }
                else
                {

                    string content = ChatHelper.FormatChatContent(info, true, true);
                    if (!string.IsNullOrEmpty(content))
                    {
                        m_ChatList.Add(content);
                        m_ChatList.Rebuild();
                    }   

                    ChatSystem.Instance.TabTipEnableList[(int)item] = false;
                    SyncChatTabTip(item, ChatSystem.Instance.TabTipEnableList[(int)item]);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the input text and sets its focus state; the default leaves it unfocused. It also
    /// serves as the handler for the two-argument input event.
    /// </summary>
    private void OnEventAddInputTxt(string defaultTxt, bool isSelect = false)
    {
        if (null == m_Input) { return; }        
        m_Input.isSelected = isSelect;  
        m_Input.value = defaultTxt;
    }

    /// <summary>
    /// Appends text, such as an emoticon code, only if the result stays below characterLimit.
    /// Example: with a limit of 50, 45 existing characters plus 5 more makes 50, which is rejected
    /// with a tip.
    /// </summary>
    private void OnEventAppendInputTxt(string content)
    {
        if (null == m_Input) { return; }
        
        string tmpTxt = m_Input.value;
        if(tmpTxt.Length+content.Length >= m_Input.characterLimit)
        {
            ChatHelper.ShowChatStatusTip(ChatStatus.CS_OverLimitCharacters);
        }
        else
        {
            m_Input.value = m_Input.value + content;
        }
    }

    /// <summary>
    /// A scroll value of 1 moves the chat list to its end, where the newest message sits.
    /// </summary>
    private void OnEventScrollEnd()
    {
        if (null != m_ChatList) { m_ChatList.scrollValue = 1; }
    }
}

/// <summary>
/// Compact chat strip that shows one formatted message, an unread badge and a voice indicator, and
/// opens the full panel when tapped.
/// </summary>
public class ChatMiniPanel : UIBase
{  
    private UILabel m_ContentLabel = null;
    private UIEmotionLabel m_EmotionContentLabel = null;
    private UISprite m_TipSprite = null;
    private GameObject m_ChatVoicePanel = null;
    
    protected override void AwakeImpl()
    {
        try
        {
            object tmpObj = null;
            tmpObj = LogicForGfxThread.EventForGfx.Subscribe<ChatMsgInfo>(
                "ge_chat_ui_new_msg",
                "chat",
                OnEventAddChatMsg);
            if (null != tmpObj)
            {
                m_EventList.Add(tmpObj);
            }
            
            tmpObj = LogicForGfxThread.EventForGfx.Subscribe(
               "ge_chat_ui_sync_tip",
               "chat",
               OnEventSyncTipStatus);
            if (null != tmpObj)
            {
                m_EventList.Add(tmpObj);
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
            foreach (var item in m_EventList)
            {
                if (null != item)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(item);
                }                
            }
            m_EventList.Clear();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// When the content object carries a UIEmotionLabel, that component receives the text instead
    /// of the plain label. The voice indicator starts hidden until UpdateImpl decides to show it.
    /// </summary>
    protected override void StartImpl()
    {
        try
        {
            Transform contentObj = transform.Find("Content");
            if (null != contentObj)
            {
                m_ContentLabel = contentObj.gameObject.GetComponent<UILabel>();
                m_EmotionContentLabel = contentObj.gameObject.GetComponent<UIEmotionLabel>();
            }

            Transform tipObj = transform.Find("Logo/Tip");
            if (null != tipObj)
            {
                m_TipSprite = tipObj.gameObject.GetComponent<UISprite>();
            }

            Transform voiceObj = transform.Find("ChatVoicePanel");
            if (null != voiceObj)
            {
                m_ChatVoicePanel = voiceObj.gameObject;
                m_ChatVoicePanel.SetActive(false);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Shows the most recent stored message and the current badge state each time the strip becomes
    /// visible.
    /// </summary>
    protected override void OnEnableImpl()
    {
        try
        {
            ChatMsgInfo tmpInfo = ChatSystem.Instance.m_LastMsgInfo;
            if (tmpInfo != null) {OnEventAddChatMsg(tmpInfo);}
            OnEventSyncTipStatus();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Checks every frame whether the voice indicator should show, and calls SetActive only when
    /// the state actually changes.
    /// </summary>
    protected override void UpdateImpl()
    {
        try
        {
            if (null != m_ChatVoicePanel)
            {
                if (ChatHelper.IsNeedShowVoicePanel())
                {
                   if (!m_ChatVoicePanel.activeSelf) { m_ChatVoicePanel.SetActive(true); }
                }
                else
                {
                    if (m_ChatVoicePanel.activeSelf) { m_ChatVoicePanel.SetActive(false); }
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }        
    }

    /// <summary>
    /// Opens the full panel and hides this strip, so only one chat view is visible at a time.
    /// </summary>
    public void OnShowMainPanel()
    {
        UIManager.Instance.ShowWindowByName("ChatMainPanel");
        UIManager.Instance.HideWindowByName("ChatMiniPanel");
    }

    /// <summary>
    /// Reads the link under the point of the last UI hit on the label. Taps that miss a link give
    /// an empty string and are ignored.
    /// </summary>
    public void OnClickHyperLinker()
    {
        if (null != m_ContentLabel)
        {
            string url = m_ContentLabel.GetUrlAtPosition(UICamera.lastHit.point);
            if (string.IsNullOrEmpty(url)) { return; }
            ChatHelper.ParseHyperLinker(url);
        }
    }

    /// <summary>
    /// Replaces the text shown rather than appending to it, because the strip displays only the
    /// newest message.
    /// </summary>
    private void OnEventAddChatMsg(ChatMsgInfo info)
    {
        if (null == m_ContentLabel) { return; }
        string tmpContent = ChatHelper.FormatChatContent(info, true, true);
        if (!string.IsNullOrEmpty(tmpContent))
        {
            if (null != m_EmotionContentLabel){ m_EmotionContentLabel.m_Content = tmpContent;}
            else{m_ContentLabel.text = tmpContent;}            
        }
    }

    /// <summary>
    /// The badge shows whenever CheckTipEnable reports pending unread chat.
    /// </summary>
    private void OnEventSyncTipStatus()
    {
        if (null != m_TipSprite)
        {
            if (ChatSystem.Instance.CheckTipEnable()) { m_TipSprite.gameObject.SetActive(true); }
            else { m_TipSprite.gameObject.SetActive(false); }
        }
    }
}
