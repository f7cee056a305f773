/*
 * Drives voice chat through a native voice SDK. The static AxVoice_* methods send JSON commands
 * through PRIBEVIAConnector.doSdk, and the instance methods OnBeginRecord, OnCreatVoice and
 * OnDispatchMessage take the SDK's string replies and move two static VoiceInfo slots forward.
 * m_CurRecordVoiceInfo carries an outgoing clip from RECORDING to UPLOADING; once the upload
 * succeeds it publishes ge_send_chat and the slot is cleared. m_CurCreateVoiceInfo carries an
 * incoming clip from CREATING to DOWNLOADING to PLAYINGING and back to NORMAL, publishing
 * ge_chat_sync_voice_status as it goes. Non-complete or mismatched replies in OnDispatchMessage
 * clear the slot they concern, and Update drops a recording left open for more than 23 seconds.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using MitaTec.Network;
using LitJson;

///  语音消息类型
public class VoiceMsgType
{
    /// <summary>
    /// These strings are matched against the first '|' field of each message in OnDispatchMessage.
    /// </summary>
    public const string MT_RECORD_MSG = "1"; // 录音消息
    public const string MT_UPLOAD_MSG = "2"; // 上传消息
    public const string MT_DOWNLOAD_MSG = "3"; // 下载消息
    public const string MT_PLAY_MSG = "4"; // 播放消息
}

/// <summary>
/// Holds one clip's state as it moves through the record and upload steps or the create, download
/// and play steps. A zero m_VoiceId means no SDK id has been assigned yet.
/// </summary>
public class VoiceInfo
{
    public uint m_VoiceId;                               // 语音ID
    public string m_VoiceServerUrl = string.Empty;       // 语音下载URL
    public string m_Md5 = string.Empty;                  // 语音文件md5
    public VoiceStatus m_Status;                         // 语音状态
    public ChatMsgType m_MsgType;                        // 语音所在频道
    public string m_Nickname = string.Empty;             // 发言人昵称
    public ulong m_SenderGuid;                           // 发言人Guid
    /// <summary>
    /// Set when the object is created or reset; Update measures the 23-second recording timeout
    /// from this time.
    /// </summary>
    public System.DateTime m_CreateTime = DateTime.Now;  // 语音创建时间
    public double m_VoiceLength;                         // 语音时长，录制时为录音时长，其他为语音文件时长

    /// <summary>
    /// m_SenderGuid and m_VoiceLength keep their values; only the other fields are cleared.
    /// </summary>
    public void Reset()
    {
        m_VoiceId = 0;
        m_VoiceServerUrl = string.Empty;
        m_Md5 = string.Empty;
        m_Status = VoiceStatus.NORMAL;
        m_MsgType = ChatMsgType.CMT_NONE;
        m_Nickname = string.Empty;
        m_CreateTime = DateTime.Now;
    }

    // 拷贝构造
    public void Copy(VoiceInfo from)
    {
        // Copies field by field into this instance and skips m_SenderGuid and m_VoiceLength; a
        // null from throws NullReferenceException.
        m_VoiceId = from.m_VoiceId;
        m_VoiceServerUrl = from.m_VoiceServerUrl;
        m_Md5 = from.m_Md5;
        m_Status = from.m_Status;
        m_MsgType = from.m_MsgType;
        m_Nickname = from.m_Nickname;
        m_CreateTime = from.m_CreateTime;
    }

    // 是否有效
    public bool IsValid()
    {
        // The id is filled in by OnBeginRecord or OnCreatVoice from the SDK reply, so a new or
        // reset record reports invalid until then.
        return m_VoiceId != 0;
    }
}

public class ChatVoice : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to this component's object, which DontDestroyOnLoad keeps alive across scene
    /// loads.
    /// </summary>
    static GameObject m_ChatVoiceObj = null;        // 语音插件Obj
    public static string m_CachePath = string.Empty;// SDK缓存目录
    public static string m_UploadUrl = string.Empty;// 自己服务器语音上传URL
    /// <summary>
    /// Checked in the record-complete branch of OnDispatchMessage, where 0 rejects the clip as too
    /// short, and passed into the voice tag after upload.
    /// </summary>
    public static uint   m_RecordElapsed = 0;       // 录音时长

    // 辅助变量
    public static System.DateTime m_VoiceTipTSLast = System.DateTime.Now;// 聊天频率检测帧
    public static System.DateTime m_VoiceClearTSLast = System.DateTime.Now;// 清理设备缓存文件帧
    private static VoiceInfo m_CurRecordVoiceInfo = null;// 正在录制的语音，录制完成后变为待上传，Reset，不能和Upload同时进行
    private static VoiceInfo m_CurCreateVoiceInfo = null;// 待上传语音信息
    /// <summary>
    /// Update cuts this set down to the current voice urls every 180 seconds, and OnDestroy empties
    /// it.
    /// </summary>
    private static HashSet<string> m_UnreadVoiceSet = new HashSet<string>();// 未读语音url集
    private static HashSet<string> m_AllVoiceSet = new HashSet<string>();// 目前语音url集

    /// <summary>
    /// Handles subscribed to EventForGfx. OnDestroy unsubscribes each non-null one and then empties
    /// the list.
    /// </summary>
    private List<System.Object> m_EventList = new List<System.Object>();

    /// <summary>
    /// The record slot and the create slot are separate fields, so an outgoing recording and an
    /// incoming playback can be in progress at the same time.
    /// </summary>
    public static VoiceInfo CurRecordVoiceInfo
    {get{return ChatVoice.m_CurRecordVoiceInfo;} set{ChatVoice.m_CurRecordVoiceInfo = value;}}

    public static VoiceInfo CurCreateVoiceInfo
    {get{return ChatVoice.m_CurCreateVoiceInfo;} set{ChatVoice.m_CurCreateVoiceInfo = value;}}

    public static HashSet<string> UnreadVoiceSet
    { get { return ChatVoice.m_UnreadVoiceSet; } }

    void Awake ()
    {
        try
        {
            // Keeps the callbacks and this component alive on one object across scene loads.
            DontDestroyOnLoad(this.gameObject);
            m_ChatVoiceObj = this.gameObject;
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void Start()
    {
        try
        {
            // Sets a default cache folder under Unity's temporary cache path; a call to
            // AxVoice_Init replaces it with its own cachePath.
            m_CachePath = System.IO.Path.Combine(Application.temporaryCachePath, "axvoice_cache_audio");

        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void OnDestroy()
    {
        try
        {
            // 注销所有事件
            foreach (object delegate_THandle in m_EventList)
            {
                if (delegate_THandle != null)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(delegate_THandle);
                }
            }

            m_EventList.Clear();
            m_UnreadVoiceSet.Clear();
        }
        catch (Exception ex)
        {
            Debug.Log(string.Format("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace));
        }
    }

    void Update()
    {
        try
        {
            // 更新语音存在状态，如果一个url和调用次数一定时间内都没用，则清理
            TimeSpan deltaTime = System.DateTime.Now - m_VoiceTipTSLast;
            // Every 180 seconds the url set is rebuilt from ChatSystem, and the unread set keeps
            // only the urls that call returns. This drops unread markers for voices that are no
            // longer listed.
            if (deltaTime.TotalSeconds >= 180)
            {
                m_VoiceTipTSLast = System.DateTime.Now;

                // 更新语音引用
                m_AllVoiceSet.Clear();
                m_UnreadVoiceSet.IntersectWith(ChatSystem.Instance.GetAllVoiceUrl(ref m_AllVoiceSet));
            }

            // 兼容异常，如录制时间过长后还在录制状态
            if (m_CurRecordVoiceInfo != null)
            {
                double speed_time = (DateTime.Now - m_CurRecordVoiceInfo.m_CreateTime).TotalSeconds;
                // A recording slot older than 23 seconds is abandoned, so a reply that never
                // arrives cannot hold the record slot forever.
                if (speed_time > 23)
                {
                    m_CurRecordVoiceInfo = null;
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Log(string.Format("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace));
        }
    }

    /*以下为SDK接口申请声明------------------------------------------------------------------*/
    // 请求语音SDK初始化(升级中会调用)  
    // cachePath:缓存目录,设置为代码包下的目录,如果不这么设置某些机型上会因为没有权限而调用失败
    // uploadURL:上传文件服务器网址
    public static void AxVoice_Init(string cachePath, string uploadURL)
    {
        m_CachePath = cachePath;
        m_UploadUrl = uploadURL;

        // 每次重启清理缓存
        if (Directory.Exists(cachePath))
        {
            // The whole cache folder and its contents are deleted on every init and then created
            // again empty, so files cached earlier are not kept.
            Directory.Delete(cachePath, true);
        }
        Directory.CreateDirectory(cachePath);

        JsonData jd = new JsonData();
        jd["cachePath"] = cachePath;
        jd["uploadURL"] = uploadURL;
        // The SDK receives both paths as one JSON object with the keys cachePath and uploadURL.
        PRIBEVIAConnector.doSdk("axVoice_Init", jd.ToJson());
    }
     
    // 开始录音
    public static void AxVoice_BeginRecord()
    {
        PRIBEVIAConnector.doSdk("beginRecord");
    }

    // 请求语音SDK结束录音－结束录音  
    public static void AxVoice_CompleteRecord(uint voiceID)
    {
        JsonData jd = new JsonData();
        // Ids are sent as decimal strings, not as JSON numbers.
        jd["voiceID"] = voiceID.ToString();
        PRIBEVIAConnector.doSdk("completeRecord", jd.ToJson());
    }

    // 请求[语音SDK上传文件]  
    public static void AxVoice_UploadVoice(uint voiceID)
    {
        JsonData jd = new JsonData();
        jd["voiceID"] = voiceID.ToString();
        // Called from the record-complete branch of OnDispatchMessage; the upload branch there
        // accepts only this same id while the slot is UPLOADING.
        PRIBEVIAConnector.doSdk("uploadVoice", jd.ToJson());
    }

    // 借助其他渠道传送语音ID进行播放
    public static void AxVoice_CreatVoice(string szServerURL)
    {
        JsonData jd = new JsonData();
        jd["szServerURL"] = szServerURL;
        // OnCreatVoice handles the id reply for this request and then starts the download.
        PRIBEVIAConnector.doSdk("creatVoice", jd.ToJson());
    }

    //请求[语音SDK下载文件]  
    public static void AxVoice_DownloadVoice(uint voiceID)
    {
        JsonData jd = new JsonData();
        jd["voiceID"] = voiceID.ToString();
        PRIBEVIAConnector.doSdk("downloadVoice", jd.ToJson());
    }
    
    //请求[语音SDK播放文件] 
    public static void AxVoice_PlayVoice(uint voiceID)
    {
        JsonData jd = new JsonData();
        jd["voiceID"] = voiceID.ToString();
        PRIBEVIAConnector.doSdk("playVoice", jd.ToJson());
    }

    //请求[语音SDK停止播放] 
    public static void AxVoice_StopVoice()
    {
        PRIBEVIAConnector.doSdk("stopVoice");
    }

    private static uint AxVoice_RandomVoiceId()
    {
        return (uint)(Helper.Random.Next(1, 9999999));
    }

    #region 回调处理，用于更新DashFire数据
    public void OnBeginRecord(string msg)
    {
        LogicForGfxThread.LogicLog("OnBeginRecord msg : {0}", msg);
        Debug.Log(string.Format("OnBeginRecord msg : {0}", msg));
        try
        {
            uint voice_id = 0;
            // Int64.Parse followed by the cast to uint keeps the low 32 bits, so "-1" becomes
            // 4294967295. Text that is not an integer throws, and the catch then drops the
            // recording.
            voice_id = (uint)Int64.Parse(msg);
            // The id is taken only while a recording is in progress; otherwise the reply is
            // ignored.
            if (m_CurRecordVoiceInfo != null && m_CurRecordVoiceInfo.m_Status == VoiceStatus.RECORDING)
            {
                m_CurRecordVoiceInfo.m_VoiceId = voice_id;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            if (m_CurRecordVoiceInfo != null)
            {
                // Reset runs before the field is nulled, so any other holder of this same object
                // also sees it cleared.
                m_CurRecordVoiceInfo.Reset();
            }
            m_CurRecordVoiceInfo = null;
        }
    }

    public void OnCreatVoice(string msg)
    {
        Debug.Log(string.Format("OnCreatVoice msg : {0}", msg));
        try
        {
            uint voice_id = 0;
            voice_id = (uint)Int64.Parse(msg);
            // Only a clip waiting in CREATING takes the id. It moves straight to DOWNLOADING, and
            // the download request goes out in the same call.
            if (m_CurCreateVoiceInfo != null && m_CurCreateVoiceInfo.m_Status == VoiceStatus.CREATING)
            {
                m_CurCreateVoiceInfo.m_VoiceId = voice_id;
                m_CurCreateVoiceInfo.m_Status = VoiceStatus.DOWNLOADING;
                LogicForGfxThread.EventForGfx.Publish("ge_chat_sync_voice_status", "chat", m_CurCreateVoiceInfo.m_VoiceServerUrl, m_CurCreateVoiceInfo.m_Status); // 刷新状态
                ChatVoice.AxVoice_DownloadVoice(voice_id);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            // On a parse failure the create slot is left as it was; only a tip is shown.
            ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_NOCREATE);
        }
    }

    public void OnDispatchMessage(string msg)
    {
        try
        {
            LogicForGfxThread.LogicLog("OnDispatchMessage msg : {0}", msg);
            Debug.Log(string.Format("OnDispatchMessage msg : {0}", msg));
            // Replies are '|'-separated: message type, sub type, voice id, a path or url, and a
            // result flag, for example 2|complete|42|url|true. Play replies need only the first
            // three fields.
            string[] ss = msg.Split('|');
            if (ss == null || ss.Length < 1)
            {
                LogicForGfxThread.LogicLog("OnDispatchMessage miss data.");
                return;
            }
            string msg_type = ss[0];
            switch (msg_type)
            {
                case VoiceMsgType.MT_RECORD_MSG: // 录音消息
                    if (ss.Length < 5)
                    {
                        LogicForGfxThread.LogicLog("OnDispatchMessage MT_RECORD_MSG miss data.");
                        return;
                    }

                    string sub_type = ss[1];
                    uint record_voice_id = 0;
                    // Uses the same truncating parse as OnBeginRecord. A malformed id throws to
                    // the outer catch, which only logs and leaves both slots unchanged.
                    record_voice_id = (uint)Int64.Parse(ss[2]);
                    string full_file_path = ss[3];
                    string result = ss[4];

                    // Any reply other than exactly "true" with sub type "complete" counts as a
                    // failed recording.
                    if (result != "true" || sub_type != "complete")
                    {
                        ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_NORECORD);
                        // 清理缓存
                        m_CurRecordVoiceInfo = null;
                        return;
                    }
                    else if (m_RecordElapsed < 1)
                    {
                        // A successful reply is still rejected when m_RecordElapsed is 0.
                        ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_RECORD_TOO_SHORT);
                        // 清理缓存
                        m_CurRecordVoiceInfo = null;
                        return;
                    }

                    // The reply is accepted only when its id matches the slot and the slot is
                    // still RECORDING. A stale reply for an earlier clip falls to the else branch
                    // and clears the current one.
                    if (m_CurRecordVoiceInfo != null && m_CurRecordVoiceInfo.m_VoiceId == record_voice_id && m_CurRecordVoiceInfo.m_Status == VoiceStatus.RECORDING)
                    {
                        m_CurRecordVoiceInfo.m_Status = VoiceStatus.UPLOADING;
                        // The file path from the reply is stored in m_Md5.
                        m_CurRecordVoiceInfo.m_Md5 = full_file_path;
                        AxVoice_UploadVoice(m_CurRecordVoiceInfo.m_VoiceId);
                    }
                    else
                    {
                        ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_NORECORD);
                        // 清理缓存
                        m_CurRecordVoiceInfo = null;
                    }
                    break;
                case VoiceMsgType.MT_UPLOAD_MSG: // 上传消息

                    if (ss.Length < 5)
                    {
                        LogicForGfxThread.LogicLog("OnDispatchMessage MT_UPLOAD_MSG miss data.");
                        return;
                    }

                    string upload_sub_type = ss[1];
                    uint upload_voice_id = 0;
                    upload_voice_id = (uint)Int64.Parse(ss[2]);
                    // The url is trimmed before it is stored on the clip and embedded in the voice
                    // tag.
                    string voice_server_url = ss[3].Trim();
                    string upload_result = ss[4];

                    if (upload_result != "true" || upload_sub_type != "complete")
                    {
                        ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_NOUP);
                        // 清理缓存
                        m_CurRecordVoiceInfo = null;
                        return;
                    }
                    if (m_CurRecordVoiceInfo != null && m_CurRecordVoiceInfo.m_VoiceId == upload_voice_id && m_CurRecordVoiceInfo.m_Status == VoiceStatus.UPLOADING)
                    {
                        m_CurRecordVoiceInfo.m_Status = VoiceStatus.NORMAL;
                        m_CurRecordVoiceInfo.m_VoiceServerUrl = voice_server_url;
                        // 发送聊天语音消息
                        string voice_tag = ChatHelper.GetVoiceContent(MitaTec.LobbyClient.Instance.CurrentRole.Guid, m_RecordElapsed, voice_server_url);
                        // Sends the message to the lobby as a ge_send_chat logic event. It carries
                        // the channel, the nickname and a tag built from the current role's guid,
                        // m_RecordElapsed and the server url.
                        LogicForGfxThread.PublishLogicEvent("ge_send_chat", "lobby", (int)m_CurRecordVoiceInfo.m_MsgType, m_CurRecordVoiceInfo.m_Nickname, voice_tag);
                        // 清理缓存
                        m_CurRecordVoiceInfo = null;
                    }
                    else
                    {
                        ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_NOUP);
                        // 清理缓存
                        m_CurRecordVoiceInfo = null;
                    }
                    break;
                case VoiceMsgType.MT_DOWNLOAD_MSG: // 下载消息

                    if (ss.Length < 5)
                    {
                        LogicForGfxThread.LogicLog("OnDispatchMessage MT_DOWNLOAD_MSG miss data.");
                        return;
                    }

                    string download_sub_type = ss[1];
                    uint download_voice_id = 0;
                    download_voice_id = (uint)Int64.Parse(ss[2]);
                    string download_full_file_path = ss[3];
                    string download_result = ss[4];

                    if (download_result != "true" || download_sub_type != "complete")
                    {
                        ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_NODOWN);
                        // 刷新状态
                        LogicForGfxThread.EventForGfx.Publish("ge_chat_sync_voice_status", "chat", m_CurCreateVoiceInfo != null ? m_CurCreateVoiceInfo.m_VoiceServerUrl : download_full_file_path, VoiceStatus.FAILED);
                        // 清理缓存
                        m_CurCreateVoiceInfo = null;
                        return;
                    }

                    if (m_CurCreateVoiceInfo != null && m_CurCreateVoiceInfo.m_VoiceId == download_voice_id && m_CurCreateVoiceInfo.m_Status == VoiceStatus.DOWNLOADING)
                    {
                        // Playback starts and game audio is paused in the same step; the
                        // MT_PLAY_MSG branch resumes the audio.
                        m_CurCreateVoiceInfo.m_Status = VoiceStatus.PLAYINGING;
                        LogicForGfxThread.EventForGfx.Publish("ge_chat_sync_voice_status", "chat", m_CurCreateVoiceInfo.m_VoiceServerUrl, m_CurCreateVoiceInfo.m_Status); // 刷新状态
                        AxVoice_PlayVoice(download_voice_id);
                        ChatHelper.PauseAllGameAudio(); // 暂停播放其他语音
                    }
                    else
                    {
                        // A mismatched reply sets the status keyed by the reported path back to
                        // NORMAL and drops the pending clip.
                        LogicForGfxThread.EventForGfx.Publish("ge_chat_sync_voice_status", "chat", download_full_file_path, VoiceStatus.NORMAL); // 刷新状态
                        m_CurCreateVoiceInfo = null;
                    }
                    break;
                case VoiceMsgType.MT_PLAY_MSG: // 播放消息
                    // Game audio is resumed before any checks, so even a short, failed or
                    // unparsable play reply restores it.
                    ChatHelper.ResumeAllGameAudio();// 恢复播放其他语音
                    if (ss.Length < 3)
                    {
                        LogicForGfxThread.LogicLog("OnDispatchMessage MT_PLAY_MSG miss data.");
                        return;
                    }
                    string play_sub_type = ss[1];
                    uint play_voice_id = 0;
                    play_voice_id = (uint)Int64.Parse(ss[2]);

                    // Any play sub type other than complete shows the CHAT_VOICE_NOUP tip and
                    // drops the pending clip without publishing a status event.
                    if (play_sub_type != "complete")
                    {
                        ChatHelper.ShowChatStatusTip(ChatStatus.CHAT_VOICE_NOUP);
                        ChatVoice.m_CurCreateVoiceInfo = null;
                        return;
                    }
                    // Only the matching clip in PLAYINGING is set back to NORMAL and announced; in
                    // every other case the slot is cleared without an event.
                    if (m_CurCreateVoiceInfo != null && m_CurCreateVoiceInfo.m_VoiceId == play_voice_id && m_CurCreateVoiceInfo.m_Status == VoiceStatus.PLAYINGING)
                    {
                        // 回复状态
                        m_CurCreateVoiceInfo.m_Status = VoiceStatus.NORMAL;
                        LogicForGfxThread.EventForGfx.Publish("ge_chat_sync_voice_status", "chat", m_CurCreateVoiceInfo.m_VoiceServerUrl, m_CurCreateVoiceInfo.m_Status);

                        // 清理缓存
                        m_CurCreateVoiceInfo = null;
                    }
                    else
                    {
                        m_CurCreateVoiceInfo = null;
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    #endregion
}
