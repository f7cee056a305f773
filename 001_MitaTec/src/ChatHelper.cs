/*
 * Static helpers behind the chat UI. They map between chat channels and message types, build
 * colored markup lines for messages, and parse typed "/name text" private-chat input and clicked
 * hyperlink urls. They also raise screen tips through the graphics event bus, manage voice message
 * tags and cache paths, and pause or resume game audio. Format strings and tip texts are read from
 * Dict on every call, and LobbyClient.Instance.CurrentRole is consulted to tell the player's own
 * messages and targets from other players'. A typical input flow runs ParsePrivateChat, then
 * SendChatTip, then GetChatStatusTip, then a "ge_screen_tip" event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using MitaTec;
using MitaTec.Network;

public class ChatHelper
{
    public const int c_StrDictBase = 2320;
    /// <summary>
    /// Divisor in GetEmotionGraphicLength, so a voice of this many units gets the full extra width.
    /// </summary>
    public const int c_VoiceLengthMax = 20;
    public const int c_VoiceLengthMin = 1;
    /// <summary>
    /// Voice bar width starts here and grows by up to c_VoiceGraphicLengthMax, so lengths 0 to 20
    /// give widths 80 to 160.
    /// </summary>
    public const float c_VoiceGraphicLengthBase = 80.0f;
    public const float c_VoiceGraphicLengthMax = 80.0f;
    public const double c_VoiceTipInterval = 180.0; // 单位秒
    public const float c_VoiceCancelDragMin = 0.2f;
    public const double c_VoiceClearInterval = 600.0f;  // 单位秒

    /// <summary>
    /// {0} is a hex color and {1} the text; [-] closes the color span, e.g. "[dddddd]hello[-]".
    /// </summary>
    private const string c_ContentFormat = "[{0}]{1}[-]";
    /// <summary>
    /// Same color span as c_ContentFormat, but the type label is wrapped in its own square brackets
    /// inside it.
    /// </summary>
    private const string c_ChatMsgTypeFormat = "[{0}][{1}][-]";
    /// <summary>
    /// Produces the "/nickname " prefix that ParsePrivateChat later splits at the first space.
    /// </summary>
    private const string c_PrivatePrefix = "/{0} ";
    /// <summary>
    /// Also reused by GetVipContent, so VIP badges are emitted as emotion tags.
    /// </summary>
    private const string c_EmotionFormat = "<em={0}>";
    /// <summary>
    /// Fields are sender guid, length and url separated by '#'; GetVoiceUrl reads the url back as
    /// the third field.
    /// </summary>
    private const string c_VoiceFormat = "<vo={0}#{1}#{2}>";

    private const string c_TypeColor = "00ff00";
    private const string c_WorldColor = "dddddd";
    private const string c_PrivateColor = "ef00fe";
    private const string c_TeamColor = "00ff00";
    private const string c_CorpsColor = "009cff";
    private const string c_SystemColor = "ffe000";
    /// <summary>
    /// Passed as the second argument to NickNameFormat, so names keep one color whatever the
    /// message type.
    /// </summary>
    private const string c_RoleNameColor = "49ceff";
    private const string c_InstanceColor = "ff9600";

    #region Audio
    private static float s_AudioListenerVolume = 1.0f;
    #endregion

    /// <summary>
    /// Each of these format properties re-reads Dict on every access, with nothing cached; all but
    /// NickNameFormat take the message color at {0}.
    /// </summary>
    private static string SelfFormat
    {
        get
        {
            return Dict.Get("StrDictionary_String_924");
        }
    }

    private static string PrivateFormatPrefix
    {
        get
        {
            return Dict.Get("StrDictionary_String_925");
        }
    }

    private static string PrivateFormatPost
    {
        get
        {
            return Dict.Get("StrDictionary_String_926");
        }
    }

    private static string SayFormat
    {
        get
        {
            return Dict.Get("StrDictionary_String_927");
        }
    }

    /// <summary>
    /// FormatChatContent fills this with six arguments: vip tag, name color, guid, nickname, hero
    /// id and nickname again.
    /// </summary>
    private static string NickNameFormat
    {
        get
        {
            return Dict.Get("StrDictionary_String_928");
        }
    }

    /// <summary>
    /// Only the four player channels map across; any other ChatType yields CMT_NONE, and CMT_SYSTEM
    /// has no ChatType source.
    /// </summary>
    public static ChatMsgType GetChatMsgType(ChatType chatType)
    {
        switch (chatType)
        {
            case ChatType.CT_WORLD:
                return ChatMsgType.CMT_WORLD;
            case ChatType.CT_PRIVATE:
                return ChatMsgType.CMT_PRIVATE;
            case ChatType.CT_TEAM:
                return ChatMsgType.CMT_TEAM;
            case ChatType.CT_CORPS:
                return ChatMsgType.CMT_CORPS;
        }

        return ChatMsgType.CMT_NONE;
    }

    /// <summary>
    /// Lists the channels where a message type is displayed: world shows every type, and private,
    /// team and corps messages also appear in their own channel. CMT_NONE or an unknown value gives
    /// an empty list.
    /// </summary>
    public static List<ChatType> GetChatTypeList(ChatMsgType chatMsgType)
    {
        List<ChatType> retList = new List<ChatType>();
        switch (chatMsgType)
        {
            case ChatMsgType.CMT_WORLD:
            case ChatMsgType.CMT_SYSTEM:
                retList.Add(ChatType.CT_WORLD);
                break;
            case ChatMsgType.CMT_PRIVATE:
                retList.Add(ChatType.CT_WORLD);
                retList.Add(ChatType.CT_PRIVATE);
                break;
            case ChatMsgType.CMT_TEAM:
                retList.Add(ChatType.CT_WORLD);
                retList.Add(ChatType.CT_TEAM);
                break;
            case ChatMsgType.CMT_CORPS:
                retList.Add(ChatType.CT_WORLD);
                retList.Add(ChatType.CT_CORPS);
                break;
        }

        return retList;
    }

    /// <summary>
    /// Unknown types return an empty string, which FormatChatContent still wraps in brackets.
    /// </summary>
    public static string GetChatTypeText(ChatMsgType chatMsgType)
    {
        switch (chatMsgType)
        {
            case ChatMsgType.CMT_WORLD:
                return Dict.Get("StrDictionary_String_919");
            case ChatMsgType.CMT_SYSTEM:
                return Dict.Get("StrDictionary_String_920");
            case ChatMsgType.CMT_PRIVATE:
                return Dict.Get("StrDictionary_String_921");
            case ChatMsgType.CMT_TEAM:
                return Dict.Get("StrDictionary_String_922");
            case ChatMsgType.CMT_CORPS:
                return Dict.Get("StrDictionary_String_923");
        }

        return string.Empty;
    }

    /// <summary>
    /// Unknown types return an empty color, giving markup such as "[]text[-]".
    /// </summary>
    public static string GetColor(ChatMsgType chatMsgType)
    {
        switch (chatMsgType)
        {
            case ChatMsgType.CMT_WORLD:
                return c_WorldColor;
            case ChatMsgType.CMT_SYSTEM:
                return c_SystemColor;
            case ChatMsgType.CMT_PRIVATE:
                return c_PrivateColor;
            case ChatMsgType.CMT_TEAM:
                return c_TeamColor;
            case ChatMsgType.CMT_CORPS:
                return c_CorpsColor;
        }

        return string.Empty;
    }

    // 带颜色的聊天内容字符串
    // isNeedChatType 是否需要聊天类型
    // isNeedSender 是否需要发送者
    public static string FormatChatContent(ChatMsgInfo info, bool isNeedChatType = true, bool isNeedSender = true)
    {
        // 聊天类型
        string chatMsgTypeText = ChatHelper.GetChatTypeText(info.Type);

        // Four branches (own private, incoming private, own public, other public) each append an
        // optional type label, an optional sender part and then the content, all in the type's
        // color. CurrentRole.Guid is read unconditionally, so a current role must exist.
        StringBuilder sb = new StringBuilder();

        // 私聊消息
        if (info.Type == ChatMsgType.CMT_PRIVATE)
        {
            // 自己发的
            if (info.SenderGuid == MitaTec.LobbyClient.Instance.CurrentRole.Guid)
            {
                if (isNeedChatType)
                {
                    sb.AppendFormat(c_ChatMsgTypeFormat, ChatHelper.GetColor(info.Type), chatMsgTypeText);
                }

                if (isNeedSender)
                {
                    // For the player's own private message the target's name is shown, framed by
                    // PrivateFormatPrefix and SayFormat.
                    sb.AppendFormat(PrivateFormatPrefix, ChatHelper.GetColor(info.Type));
                    sb.AppendFormat(NickNameFormat, new object[]{ChatHelper.GetVipContent(info.TargetVipLevel),
                                                                c_RoleNameColor, info.TargetGuid, info.TargetNickName,
                                                                info.TargetHeroId, info.TargetNickName});
                    sb.AppendFormat(SayFormat, ChatHelper.GetColor(info.Type));
                }

                sb.AppendFormat(c_ContentFormat, ChatHelper.GetColor(info.Type), info.Content);
            }
            // 别人发的
            else
            {
                if (isNeedChatType)
                {
                    sb.AppendFormat(c_ChatMsgTypeFormat, ChatHelper.GetColor(info.Type), chatMsgTypeText);
                }

                if (isNeedSender)
                {
                    // Incoming private messages show the sender's name first and close with
                    // PrivateFormatPost instead of SayFormat.
                    sb.AppendFormat(NickNameFormat, new object[]{ChatHelper.GetVipContent(info.SenderVipLevel),
                                                                c_RoleNameColor, info.SenderGuid, info.SenderNickName,
                                                                info.SenderHeroId, info.SenderNickName});
                    sb.AppendFormat(PrivateFormatPost, ChatHelper.GetColor(info.Type));
                }

                sb.AppendFormat(c_ContentFormat, ChatHelper.GetColor(info.Type), info.Content);
            }
        }
        // 不是私聊
        else
        {
            // 自己发的
            if (info.SenderGuid == MitaTec.LobbyClient.Instance.CurrentRole.Guid)
            {
                if (isNeedChatType)
                {
                    sb.AppendFormat(c_ChatMsgTypeFormat, ChatHelper.GetColor(info.Type), chatMsgTypeText);
                }

                if (isNeedSender)
                {
                    // The player's own public messages use SelfFormat in place of a nickname link.
                    sb.AppendFormat(SelfFormat, ChatHelper.GetColor(info.Type));
                }

                sb.AppendFormat(c_ContentFormat, ChatHelper.GetColor(info.Type), info.Content);
            }
            // 别人发的
            else
            {
                if (isNeedChatType)
                {
                    sb.AppendFormat(c_ChatMsgTypeFormat, ChatHelper.GetColor(info.Type), chatMsgTypeText);
                }

                if (isNeedSender)
                {
                    // System messages carry no sender name, but SayFormat is still appended after
                    // the label.
                    if (info.Type != ChatMsgType.CMT_SYSTEM)
                    {
                        sb.AppendFormat(NickNameFormat, new object[]{ChatHelper.GetVipContent(info.SenderVipLevel),
                                                                    c_RoleNameColor, info.SenderGuid, info.SenderNickName,
                                                                    info.SenderHeroId, info.SenderNickName});
                    }

                    sb.AppendFormat(SayFormat, ChatHelper.GetColor(info.Type));
                }

                sb.AppendFormat(c_ContentFormat, ChatHelper.GetColor(info.Type), info.Content);
            }
        }

        return sb.ToString();
    }

    public static string FormatPrivateChatPrefix(string senderNickName)
    {
        return string.Format(c_PrivatePrefix, senderNickName);
    }

    public static ChatMsgStatus ParsePrivateChat(string content, out string nickName, out string msgContent)
    {
        // Both outputs are cleared first, so every early return hands back empty strings.
        nickName = string.Empty;
        msgContent = string.Empty;

        if (string.IsNullOrEmpty(content))
        {
            return ChatMsgStatus.CMS_Empty;
        }

        if (!content.StartsWith("/"))
        {
            return ChatMsgStatus.CMS_FormatError;
        }

        // 找到空格
        int spacePos = content.IndexOf(" ");
        if (spacePos < 0)
        {
            return ChatMsgStatus.CMS_MissTarget;
        }

        if (spacePos >= content.Length)
        {
            return ChatMsgStatus.CMS_Empty;
        }

        // Trace: "/Bob hi there" gives spacePos 4, nickName "Bob" and msgContent "hi there", which
        // returns CMS_Success. "/Bob" with no space returns CMS_MissTarget, and "hello" returns
        // CMS_FormatError.
        nickName = content.Substring(1, spacePos - 1);
        msgContent = content.Substring(spacePos + 1);

        // Self-targeting is checked before empty content, so "/MyName " reports CMS_TargetSelf
        // rather than CMS_Empty.
        if (nickName == MitaTec.LobbyClient.Instance.CurrentRole.Nickname)
        {
            return ChatMsgStatus.CMS_TargetSelf;
        }

        // "/Bob " with nothing after the space ends here with CMS_Empty.
        if (string.IsNullOrEmpty(msgContent))
        {
            return ChatMsgStatus.CMS_Empty;
        }

        return ChatMsgStatus.CMS_Success;
    }

    /// <summary>
    /// CMS_Success and any other status show no tip.
    /// </summary>
    public static void SendChatTip(ChatMsgStatus status)
    {
        switch (status)
        {
            case ChatMsgStatus.CMS_Empty:
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_Empty);
                break;
            case ChatMsgStatus.CMS_FormatError:
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_PrivateFormat);
                break;
            case ChatMsgStatus.CMS_MissTarget:
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_PrivateNotExist);
                break;
            case ChatMsgStatus.CMS_TargetSelf:
                ChatHelper.ShowChatStatusTip(ChatStatus.CS_PrivateSelf);
                break;
        }
    }

    public static ChatMode GetChatMode()
    {
        // ChatMode is combined as bit flags: each panel that exists and has its own active flag
        // set adds its bit, and CM_NONE remains when none qualify.
        ChatMode retMode = ChatMode.CM_NONE;
        GameObject goMainPanel = UIManager.Instance.GetWindowGoByName("ChatMainPanel");
        GameObject goMiniPanel = UIManager.Instance.GetWindowGoByName("ChatMiniPanel");
        GameObject goPlayerPanel = UIManager.Instance.GetWindowGoByName("ChatPlayerPanel");
        GameObject goTipPanel = UIManager.Instance.GetWindowGoByName("ChatTipPanel");
        GameObject goEmotionPanel = UIManager.Instance.GetWindowGoByName("ChatEmotionPanel");

        if (goMainPanel != null && goMainPanel.activeSelf)
        {
            retMode |= ChatMode.CM_MainPanel;
        }

        if (goMiniPanel != null && goMiniPanel.activeSelf)
        {
            retMode |= ChatMode.CM_MiniPanel;
        }

        if (goPlayerPanel != null && goPlayerPanel.activeSelf)
        {
            retMode |= ChatMode.CM_PlayerPanel;
        }

        if (goTipPanel != null && goTipPanel.activeSelf)
        {
            retMode |= ChatMode.CM_TipPanel;
        }

        if (goEmotionPanel != null && goEmotionPanel.activeSelf)
        {
            retMode |= ChatMode.CM_EmotionPanel;
        }

        return retMode;
    }

    /// <summary>
    /// Urls are dispatched by prefix; any other prefix is ignored.
    /// </summary>
    public static void ParseHyperLinker(string url)
    {
        if (url.StartsWith("u#"))
        {
            ParseUserLinker(url);
        }
        else if (url.StartsWith("e#"))
        {
            ParseEquipLinker(url);
        }
    }

    // 格式：u#角色的GUID#角色昵称#英雄ID
    // u#34234534#player#1
    private static void ParseUserLinker(string url)
    {
        // If the url has fewer than four '#' fields, these defaults (guid 0, empty name, hero 0)
        // are what get stored in ChatSystem below.
        ulong targetGuid = 0;

        string nickname = string.Empty;
        int targetHeroId = 0;

        try
        {
            string[] strs = url.Split(new string[] { "#" }, StringSplitOptions.None);
            if (strs != null && strs.Length >= 4)
            {
                targetGuid = System.UInt64.Parse(strs[1]);
                nickname = strs[2];
                targetHeroId = int.Parse(strs[3]);
            }
        }
        catch (Exception e)
        {
            // A parse failure logs and returns before ChatSystem is touched, so the previous
            // target stays in place.
            LogicForGfxThread.LogicErrorLog("Exception url {0}\n{1}\n{2}", url, e.Message, e.StackTrace);
            return;
        }

        // The clicked user becomes the current target; shield and online state are reset to
        // unshielded and online without being checked.
        ChatSystem.Instance.CurTargetGuid = targetGuid;
        ChatSystem.Instance.CurTargetNickName = nickname;
        ChatSystem.Instance.IsCurTargetShield = false;
        ChatSystem.Instance.IsCurTargetOnline = true;
        ChatSystem.Instance.CurTargetHeroId = targetHeroId;

        // Order matters. If the main panel is open on the private channel, the input is prefilled
        // with "/nick ", even for the player's own name, which ParsePrivateChat later rejects as
        // CMS_TargetSelf. Otherwise a self click shows a tip, and any other user triggers a role
        // info request and opens the player panel.
        if ((ChatSystem.Instance.CurChatMode & ChatMode.CM_MainPanel) != 0
        && ChatSystem.Instance.CurChatType == ChatType.CT_PRIVATE)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_chat_ui_input_txt", "chat", ChatHelper.FormatPrivateChatPrefix(nickname), true);
        }
        else if (targetGuid == MitaTec.LobbyClient.Instance.CurrentRole.Guid)
        {
            ChatHelper.SendScreeTipCenter("StrDictionary_String_964");
        }
        else
        {
            LogicForGfxThread.PublishLogicEvent("ge_require_chat_role_info", "lobby", targetGuid);
            UIManager.Instance.ShowWindowByName("ChatPlayerPanel");
        }
    }

    // 格式：e#角色的GUID#背包装备ID
    // e#343242#1
    private static void ParseEquipLinker(string url)
    {
        try
        {
            
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception url {0}\n{1}\n{2}", url, e.Message, e.StackTrace);
        }
    }

    // 将屏幕上的高度转成设备真实高度（除以Scale）
    public static float ConvertScreenToDevice(UIRect uiRect, float height)
    {
        // Inverse of ConvertDeviceToScreen: with a root pixel adjustment of 2, a height of 100
        // becomes 50.
        return height / uiRect.root.GetPixelSizeAdjustment(Screen.height);
    }

    // 将设备的真实高度转成屏幕上的高度（乘以Scale）
    public static float ConvertDeviceToScreen(UIRect uiRect, float height)
    {
        return height * uiRect.root.GetPixelSizeAdjustment(Screen.height);
    }

    // 获取软键盘高度，以设备分辨率为基准
    // 软键盘弹起之后，最上面面板的位置+软键盘的高度=设备总高度
    public static float GetKeyboardHeight(UIRect uiRect)
    {
        // TouchScreenKeyboard.area is in device pixels; y plus height is treated as the full
        // height the area is measured against.
        Rect keyboardRect = TouchScreenKeyboard.area;
        float totalHeight = keyboardRect.height + keyboardRect.y;
        // Trace: area y 600 and height 400 give a total of 1000, so on a 1920-pixel screen the
        // result is 1920 * 400 / 1000 = 768.
        if (totalHeight != 0.0f)
        {
            // 转成设备的高度
            return Screen.height * keyboardRect.height / totalHeight;
        }
        else
        {
            // When the area reports zero size, a fixed guess of half the screen plus 110 pixels is
            // used.
            return Screen.height / 2.0f + 110.0f;
        }
    }

    public static string GetChatStatusTip(ChatStatus status)
    {
        // Indexed by the integer value of ChatStatus, so the 31 ids must stay in enum order; a
        // value outside 0 to 30 throws IndexOutOfRangeException. The array is rebuilt on every
        // call.
        string[] tipIds = new string[] {
            "StrDictionary_String_934", "StrDictionary_String_935", "StrDictionary_String_936", "StrDictionary_String_937",
            "StrDictionary_String_938", "StrDictionary_String_939", "StrDictionary_String_940", "StrDictionary_String_941",
            "StrDictionary_String_942", "StrDictionary_String_943", "StrDictionary_String_944", "StrDictionary_String_945",
            "StrDictionary_String_946", "StrDictionary_String_947", "StrDictionary_String_948", "StrDictionary_String_949",
            "StrDictionary_String_950", "StrDictionary_String_951", "StrDictionary_String_952", "StrDictionary_String_953",
            "StrDictionary_String_954", "StrDictionary_String_955", "StrDictionary_String_956", "StrDictionary_String_957",
            "StrDictionary_String_958", "StrDictionary_String_959", "StrDictionary_String_960", "StrDictionary_String_961",
            "StrDictionary_String_962", "StrDictionary_String_963", "StrDictionary_String_964" };
        int index = (int)status;
        return Dict.Get(tipIds[index]);
    }

    public static void ShowChatStatusTip(ChatStatus status)
    {
        string tip = GetChatStatusTip(status);
        // Statuses whose dictionary entry is empty produce no tip.
        if (!string.IsNullOrEmpty(tip))
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", tip, UIScreenTipPosEnum.AlignNone, Vector3.zero);
        }
    }

    public static void SendScreeTipCenter(string id)
    {
        string msg = Dict.Get(id);
        // Unlike ShowChatStatusTip, there is no empty check: the text is published centered
        // whatever Dict returns.
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", msg, UIScreenTipPosEnum.AlignCenter, new Vector3(0.0f, 0.0f, 0.0f));
    }

    public static void SendScreeTipCenter(string id, string name)
    {
        string str_sys = Dict.Get(id);
        // The dictionary entry is used as a format string with the name substituted at {0}.
        string msg = string.Format(str_sys, name);
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", msg, UIScreenTipPosEnum.AlignCenter, new Vector3(0.0f, 0.0f, 0.0f));
    }
    #region emotion
    // 表情标签
    public static string GetEmotionContent(string emotionSprite)
    {
        // For a sprite name x this yields "<em=x>".
        return string.Format(c_EmotionFormat, emotionSprite);
    }

    #endregion

    #region voice
    // 原有"<em>"标签增加“<vo>”标签用于语音显示如：<vo=角色GUID#音频长度(分0-X秒)#对应的URL>
    public static string GetVoiceContent(ulong senderGuid,uint length,string voiceUrl)
    {
        // E.g. guid 42, length 5 and url u give "<vo=42#5#u>".
        return string.Format(c_VoiceFormat, senderGuid, length,voiceUrl);
    }

    // 获取语音文件名(包括扩展名，如：XXX.gsm)
    public static string ParseVoiceName(string serverUrl)
    {
        if(string.IsNullOrEmpty(serverUrl))
        {
            return string.Empty;
        }

        // Returns the text after the last '/': "dir/sub/abc.gsm" gives "abc.gsm". No slash, or a
        // slash only at index 0, returns empty, and a trailing slash yields an empty name.
        int lastIndex = serverUrl.LastIndexOf("/");
        if(lastIndex > 0 && lastIndex < serverUrl.Length)
        {
           return serverUrl.Substring(lastIndex + 1);
        }

        return string.Empty;
    }

    // 格式化语音的本地路径
    public static string FormatVoiceLocalPath(string name)
    {
        // Voice files are cached flat under ChatVoice.m_CachePath by file name alone.
        return System.IO.Path.Combine(ChatVoice.m_CachePath, name);
    }

    // 检查本地是否存在对应的语音文件
    public static bool CheckVoiceLocalExist(string serverUrl)
    {
        // Only the file name is compared, so two urls ending in the same name resolve to the same
        // cached file.
        string fileName = ChatHelper.ParseVoiceName(serverUrl);
        if(string.IsNullOrEmpty(fileName))
        {
            return false;
        }

        string localPath = FormatVoiceLocalPath(fileName);
        if(System.IO.File.Exists(localPath))
        {
            return true;
        }

        return false;
    }

    // 根据长度计算显示长度(按比例增加)
    // 注：语音显示宽度由基准长度加上最大增加长度所得
    public static float GetEmotionGraphicLength(uint voiceLength)
    {
        // Computed in float: length 10 gives 80 + 10 * 80 / 20 = 120. The length is not clamped,
        // so 40 gives 240.
        return ChatHelper.c_VoiceGraphicLengthBase + voiceLength * ChatHelper.c_VoiceGraphicLengthMax/ChatHelper.c_VoiceLengthMax;
    }

    // 依据消息内容获取语音URL
    public static string GetVoiceUrl(string msgContent)
    {
        string voiceUrl = string.Empty;
        if(string.IsNullOrEmpty(msgContent))
        {
            return voiceUrl;
        }

        try
        {
            // Trace: "<vo=42#5#u>" gives a substring without the '>', which splits into "<vo=42",
            // "5" and "u", so "u" is returned. Content without a tag or with fewer than three
            // fields returns empty.
            int posStart = msgContent.IndexOf("<vo=");
            if (posStart >= 0)
            {
                int posEnd = msgContent.IndexOf(">");
                if (posStart >= 0 && posEnd >= 0 && posEnd > posStart)
                {
                    string sub = msgContent.Substring(posStart, posEnd - posStart);
                    string[] strArray = sub.Split(new string[] { "#" }, StringSplitOptions.None);
                    if (strArray != null && strArray.Length >= 3)
                    {
                        voiceUrl = strArray[2];
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Any exception is logged and an empty url is returned instead of being thrown to the
            // caller.
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
            voiceUrl = string.Empty;
        }

        return voiceUrl;
    }

    #endregion
    public static string GetHeroPortrait(int heroId)
    {
        // Heroes without a PlayerConfig entry return an empty portrait name.
        PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (config != null)
        {
            return config.m_Portrait;
        }
        else
        {
            return string.Empty;
        }
    }

    #region Audio Pause
    /// <summary>
    /// AudioListener.pause is global, so all game audio stops until ResumeAllGameAudio clears it.
    /// </summary>
    public static void PauseAllGameAudio()
    {
        // 调用系统的API暂停
        AudioListener.pause = true;
    }

    public static void ResumeAllGameAudio()
    {
        // 调用系统的API恢复
        AudioListener.pause = false;
    }
    #endregion

    /// <summary>
    /// 询问是否屏蔽某个指定角色
    /// </summary>
    /// <param name="targetGuid"></param>
    /// <returns></returns>
    public static bool IsUserShield(ulong targetGuid)
    {
        // No current role or an empty shield map means nobody is shielded.
        if (MitaTec.LobbyClient.Instance.CurrentRole == null || MitaTec.LobbyClient.Instance.CurrentRole.ChatShieldInfo.Count <= 0)
        {
            return false;
        }
        Dictionary<ulong, ChatUserShildInfo> mapUserShilds = MitaTec.LobbyClient.Instance.CurrentRole.ChatShieldInfo;
        // The map is scanned by each entry's Guid rather than looked up by key.
        foreach (ChatUserShildInfo eachInfo in mapUserShilds.Values)
        {
            if (eachInfo.Guid == targetGuid)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 问询是否需要展示语音面板
    /// 
    /// 注：进房间前不显示，进房间前个人没有房间数据
    /// </summary>
    public static bool IsNeedShowVoicePanel()
    {
        // True only when the current role belongs to a group with at least one member, which is
        // the room condition described above.
        if(MitaTec.LobbyClient.Instance.CurrentRole != null
        && MitaTec.LobbyClient.Instance.CurrentRole.Group != null
        && MitaTec.LobbyClient.Instance.CurrentRole.Group.Members != null
        && MitaTec.LobbyClient.Instance.CurrentRole.Group.Members.Count > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 问询是否需要自动播放语音
    /// 
    /// 注：满足下列条件则不自动播放语音
    ///    1. 正在录音
    ///    2. 正在上传录音
    ///    3. 没进房间
    /// </summary>
    public static bool IsNeedAutoPlayVoice()
    {
        // Applies the same group check as IsNeedShowVoicePanel, then also blocks playback while
        // the player's own recording is in progress or uploading.
        if (MitaTec.LobbyClient.Instance.CurrentRole == null
        || MitaTec.LobbyClient.Instance.CurrentRole.Group == null
        || MitaTec.LobbyClient.Instance.CurrentRole.Group.Members == null
        || MitaTec.LobbyClient.Instance.CurrentRole.Group.Members.Count == 0)
        {
            return false;
        }
        if (ChatVoice.CurRecordVoiceInfo != null)
        {
            if (ChatVoice.CurRecordVoiceInfo.m_Status == VoiceStatus.RECORDING
             || ChatVoice.CurRecordVoiceInfo.m_Status == VoiceStatus.UPLOADING)
            {
                return false;
            }
        }
        return true;
    }

    // vip标签
    private static string GetVipContent(int vipLevel)
    {
        // D2 pads to two digits, so level 3 becomes "<em=v03>"; zero or negative levels add no
        // badge.
        if (vipLevel > 0)
        {
            return string.Format(c_EmotionFormat, string.Format("v{0:D2}",vipLevel));
        }
        else
        {
            return string.Empty;
        }
    }
}
