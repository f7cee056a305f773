/*
 * Displays one voice message bubble in the chat and keeps its indicators in step with the shared
 * voice state held on ChatVoice. OnMsgInitGraph takes a '#'-separated sender guid, length and
 * server url, then Reset restyles the bubble and a first status is applied. Later status changes
 * arrive through the "ge_chat_sync_voice_status" event, which every bubble hears but only the one
 * with the matching url acts on. Pressing the bubble either stops its own playing voice or stops
 * whatever is current. It then broadcasts a reset to all bubbles and starts creating this voice as
 * the new ChatVoice.CurCreateVoiceInfo.
 */
using UnityEngine;
using MitaTec;

public class ChatVoiceGraph : UIBase
{    
    public ChatVoiceGraph()
        : base()
    {
    }

    
    private const string c_WaveDefault = "voicewave3";

    /// <summary>
    /// Reset picks between these two by comparing the sender guid with the current role's guid.
    /// </summary>
    private const string c_SelfVoiceSprite = "EquipFrame1";
    private const string c_OtherVoiceSprite = "EquipFrame2";

   
    /// <summary>
    /// Filled only by OnMsgInitGraph; m_VoiceServerUrl is the key that ties this bubble to status
    /// events, to ChatVoice.CurCreateVoiceInfo and to ChatVoice.UnreadVoiceSet.
    /// </summary>
    private ulong m_SenderGuid = (ulong)0;
    private uint m_VoiceLength = 0;
    private string m_VoiceServerUrl = string.Empty;

    
    private UISprite m_VoicePanelSprite = null;
    private UIButton m_VoiceButton = null;

    private GameObject m_WaveAnimObj = null;
    private GameObject m_WaveSpriteObj = null;

    private GameObject m_LoadingStatusObj = null;
    private GameObject m_FailedStatusObj = null;
    private GameObject m_TipObj = null;

    private UILabel m_LengthLabel = null;
    

    protected override void AwakeImpl()
    {
        try
        {
            object obj = null;
            // Subscription handles are kept in m_EventList so OnDestroyImpl can unsubscribe them;
            // a null handle is not stored.
            obj = LogicForGfxThread.EventForGfx.Subscribe<string, VoiceStatus>("ge_chat_sync_voice_status", "chat", OnEventSyncVoiceStatus);
            if (obj != null)
            {
                m_EventList.Add(obj);
            }

            obj = LogicForGfxThread.EventForGfx.Subscribe("ge_chat_reset_voice_status", "chat", OnEventResetVoiceStatus);
            if (obj != null)
            {
                m_EventList.Add(obj);
            }
           
            // Each child is optional; a missing one leaves its field null, and the matching
            // indicator is then not toggled by the status code.
            Transform trans = this.transform.Find("waveanim");
            if(trans != null)
            {
                m_WaveAnimObj = trans.gameObject;
            }
            trans = this.transform.Find("wavesprite");
            if (trans != null)
            {
                m_WaveSpriteObj = trans.gameObject;
            }
            trans = this.transform.Find("failed");
            if (trans != null)
            {
                m_FailedStatusObj = trans.gameObject;
            }
            trans = this.transform.Find("loading");
            if (trans != null)
            {
                m_LoadingStatusObj = trans.gameObject;
            }
            trans = this.transform.Find("tip");
            if (trans != null)
            {
                m_TipObj = trans.gameObject;
            }
            trans = this.transform.Find("length");
            if (trans != null)
            {
                m_LengthLabel = trans.gameObject.GetComponent<UILabel>();
            }

            m_VoicePanelSprite = this.gameObject.GetComponent<UISprite>();
            m_VoiceButton = this.gameObject.GetComponent<UIButton>();

            // At this point OnMsgInitGraph has not set any data yet, so the label shows a zero
            // length and the sprite choice compares against guid 0.
            Reset();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            // Unsubscribes every handle stored in AwakeImpl, then clears the list so a repeated
            // call has nothing left to release.
            foreach(var obj in m_EventList)
            {
                if(obj != null)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(obj);
                }
            }
            m_EventList.Clear();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    void OnEventSyncVoiceStatus(string voiceUrl, VoiceStatus status)
    {
        // Status events go to every bubble, and only the one showing the same url updates; before
        // OnMsgInitGraph runs the url is empty, so an event carrying an empty url would also
        // match.
        if(m_VoiceServerUrl != voiceUrl)
        {
            return;
        }

        Debug.Log(string.Format("OnEventSyncVoiceStatus voiceUrl:{0} status:{1}",voiceUrl,status));
        // Each case sets all four indicators explicitly, so the result does not depend on the
        // previous state. Only PLAYINGING shows the animated wave instead of the static one;
        // RECORDING and UPLOADING add the loading marker, and FAILED adds the failed marker. Any
        // other status, such as CREATING, leaves the indicators unchanged.
        switch(status)
        {
            case VoiceStatus.NORMAL:
                {
                    if(m_WaveAnimObj != null)
                    {
                        m_WaveAnimObj.gameObject.SetActive(false);
                    }
                    if(m_WaveSpriteObj != null)
                    {
                        m_WaveSpriteObj.gameObject.SetActive(true);
                    }
                    if (m_FailedStatusObj != null)
                    {
                        m_FailedStatusObj.gameObject.SetActive(false);
                    }
                    if (m_LoadingStatusObj != null)
                    {
                        m_LoadingStatusObj.gameObject.SetActive(false);
                    }
                }
                break;
            case VoiceStatus.RECORDING:
            case VoiceStatus.UPLOADING:
                {
                    if (m_WaveAnimObj != null)
                    {
                        m_WaveAnimObj.gameObject.SetActive(false);
                    }
                    if (m_WaveSpriteObj != null)
                    {
                        m_WaveSpriteObj.gameObject.SetActive(true);
                    }
                    if (m_FailedStatusObj != null)
                    {
                        m_FailedStatusObj.gameObject.SetActive(false);
                    }
                    if (m_LoadingStatusObj != null)
                    {
                        m_LoadingStatusObj.gameObject.SetActive(true);
                    }
                }
                break;
            case VoiceStatus.FAILED:
                {
                    if (m_WaveAnimObj != null)
                    {
                        m_WaveAnimObj.gameObject.SetActive(false);
                    }
                    if (m_WaveSpriteObj != null)
                    {
                        m_WaveSpriteObj.gameObject.SetActive(true);
                    }
                    if (m_FailedStatusObj != null)
                    {
                        m_FailedStatusObj.gameObject.SetActive(true);
                    }
                    if (m_LoadingStatusObj != null)
                    {
                        m_LoadingStatusObj.gameObject.SetActive(false);
                    }

                }
                break;
            case VoiceStatus.PLAYINGING:
                {
                    if (m_WaveAnimObj != null)
                    {
                        m_WaveAnimObj.gameObject.SetActive(true);
                    }
                    if (m_WaveSpriteObj != null)
                    {
                        m_WaveSpriteObj.gameObject.SetActive(false);
                    }
                    if (m_FailedStatusObj != null)
                    {
                        m_FailedStatusObj.gameObject.SetActive(false);
                    }
                    if (m_LoadingStatusObj != null)
                    {
                        m_LoadingStatusObj.gameObject.SetActive(false);
                    }
                }
                break;

        }
    }
    void OnEventResetVoiceStatus()
    {
        this.Reset();
    }


    void OnMsgInitGraph(string msg)
    {
        try
        {
            // Expects sender#length#url, for example "42#7#abc" gives guid 42, length 7 and url
            // "abc". Extra fields are ignored, and fewer than three leave the bubble untouched. A
            // non-numeric guid or length throws and is only logged.
            string[] slices = msg.Split(new string[] { "#" }, System.StringSplitOptions.None);
            if (slices != null
                && slices.Length >= 3)
            {
                m_SenderGuid = ulong.Parse(slices[0]);
                m_VoiceLength = uint.Parse(slices[1]);
                m_VoiceServerUrl = slices[2];

                this.Reset();

                // A bubble rebuilt while its own voice is playing (the same non-empty url in
                // CurCreateVoiceInfo with PLAYINGING) shows the playing animation again; otherwise
                // it shows the idle state.
                if(ChatVoice.CurCreateVoiceInfo != null
                    && ChatVoice.CurCreateVoiceInfo.m_Status == VoiceStatus.PLAYINGING 
                    && !string.IsNullOrEmpty(m_VoiceServerUrl)
                    && ChatVoice.CurCreateVoiceInfo.m_VoiceServerUrl == m_VoiceServerUrl)
                {
                    OnEventSyncVoiceStatus(m_VoiceServerUrl, VoiceStatus.PLAYINGING);
                }
                else
                {
                    OnEventSyncVoiceStatus(m_VoiceServerUrl, VoiceStatus.NORMAL);
                }
            }
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    void UpdateTipStatus()
    {
        // The tip marker stays visible while this bubble's url is still in
        // ChatVoice.UnreadVoiceSet.
        if(ChatVoice.UnreadVoiceSet.Contains(m_VoiceServerUrl))
        {
            m_TipObj.gameObject.SetActive(true);
        }
        else
        {
            m_TipObj.gameObject.SetActive(false);
        }
    }

    public void OnPressedVoiceButton()
    {
        try
        {
            // Pressing the bubble that is currently playing acts as a stop toggle; pressing any
            // other bubble stops the current voice and starts this one.
            if (ChatVoice.CurCreateVoiceInfo != null)
            {
                if (ChatVoice.CurCreateVoiceInfo.m_Status == VoiceStatus.PLAYINGING
                    && ChatVoice.CurCreateVoiceInfo.m_VoiceServerUrl == this.m_VoiceServerUrl)
                {
                    //stop play current voice
                    ChatVoice.AxVoice_StopVoice();
                    ChatVoice.CurCreateVoiceInfo.Reset();
                    ChatVoice.CurCreateVoiceInfo = null;

                    // Returns every bubble to its idle look and resumes game audio; no new voice
                    // is created in this branch.
                    LogicForGfxThread.EventForGfx.Publish("ge_chat_reset_voice_status", "chat");
                    ChatHelper.ResumeAllGameAudio();

                    return;
                }
                else
                {
                    ChatVoice.AxVoice_StopVoice();
                    ChatVoice.CurCreateVoiceInfo.Reset();
                    ChatVoice.CurCreateVoiceInfo = null;
                }
            }
            else
            {
                ChatVoice.AxVoice_StopVoice();
            }

            // All bubbles are reset before the new voice starts, so no other bubble keeps a
            // playing or loading indicator.
            LogicForGfxThread.EventForGfx.Publish("ge_chat_reset_voice_status", "chat");

            // The new VoiceInfo begins in CREATING, which OnEventSyncVoiceStatus does not handle,
            // so this bubble keeps its idle look until a later status event for its url arrives.
            VoiceInfo createInfo = new VoiceInfo();
            createInfo.m_VoiceServerUrl = this.m_VoiceServerUrl;
            createInfo.m_Status = VoiceStatus.CREATING;
            ChatVoice.CurCreateVoiceInfo = createInfo;
            ChatVoice.AxVoice_CreatVoice(createInfo.m_VoiceServerUrl);
            // Opening the voice marks it as read, and the following call hides the tip marker.
            ChatVoice.UnreadVoiceSet.Remove(m_VoiceServerUrl);
            this.UpdateTipStatus();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

   

    /// <summary>
    /// Restores the idle indicators and reapplies the per-message data: tip marker, length label (a
    /// length of 7 becomes "7''"), bubble sprite and width.
    /// </summary>
    private void Reset()
    {
        if (m_WaveAnimObj != null)
        {
            m_WaveAnimObj.gameObject.SetActive(false);
        }
        if (m_WaveSpriteObj != null)
        {
            m_WaveSpriteObj.gameObject.SetActive(true);
        }
        if (m_FailedStatusObj != null)
        {
            m_FailedStatusObj.gameObject.SetActive(false);
        }
        if (m_LoadingStatusObj != null)
        {
            m_LoadingStatusObj.gameObject.SetActive(false);
        }
        if (m_TipObj != null)
        {
            this.UpdateTipStatus();
        }

        if (m_LengthLabel != null)
        {
            m_LengthLabel.text = m_VoiceLength + "''";
        }
        if (m_VoicePanelSprite != null
            && m_VoiceButton != null)
        {
            // Messages from another role use the other-sender sprite; the own-sender sprite is
            // used when the guid matches or when there is no current role.
            if(MitaTec.LobbyClient.Instance.CurrentRole != null
                && MitaTec.LobbyClient.Instance.CurrentRole.Guid != m_SenderGuid)
            {
                m_VoicePanelSprite.spriteName = c_OtherVoiceSprite;
                m_VoiceButton.normalSprite = c_OtherVoiceSprite;
            }
            else
            {
                m_VoicePanelSprite.spriteName = c_SelfVoiceSprite;
                m_VoiceButton.normalSprite = c_SelfVoiceSprite; 
            }

            // Width grows with the voice length through ChatHelper.GetEmotionGraphicLength; the
            // float is truncated to whole pixels.
            float len = ChatHelper.GetEmotionGraphicLength(m_VoiceLength);
            m_VoicePanelSprite.width = (int)len;
        }
    }
}
