/*
 * Drives push-to-talk recording from a button. Pressing stops any playing voice and resets all
 * voice bubbles. It then shows the recording window and begins a new recording kept in
 * ChatVoice.CurRecordVoiceInfo. Releasing hides the window and completes the recording, while
 * dragging away from the button ends it early and clears the shared record info.
 */
using UnityEngine;
using MitaTec;

public class ChatVoicePanel : UIBase
{
    public ChatVoicePanel()
        : base()
    {
    }

    private bool m_IsVisible = false;
   
    protected override void AwakeImpl()
    {
        try
        {
            m_IsVisible = false; 
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            // The drag handler is attached in StartImpl, so it takes effect only after the object
            // starts.
            UIEventListener.Get(this.gameObject).onDrag = this.OnDragVoiceButton;
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    public void OnPressedVoiceButton()
    {
        ChatVoice.CurCreateVoiceInfo = null;

        ChatVoice.AxVoice_StopVoice();

        LogicForGfxThread.EventForGfx.Publish("ge_chat_reset_voice_status", "chat");

        UIManager.Instance.ShowWindowByName("ChatRecordPanel"); 

        VoiceInfo recordInfoNew = new VoiceInfo();
        recordInfoNew.Reset();
        // New recordings are tagged as team chat messages.
        recordInfoNew.m_MsgType = ChatMsgType.CMT_TEAM;
        recordInfoNew.m_Status = VoiceStatus.RECORDING;
        ChatVoice.CurRecordVoiceInfo = recordInfoNew;
        ChatVoice.AxVoice_BeginRecord();
    }

    public void OnReleaseVoiceButton()
    {
        UIManager.Instance.HideWindowByName("ChatRecordPanel"); 

        VoiceInfo recordInfo = ChatVoice.CurRecordVoiceInfo;
        // Only a recording still in RECORDING is completed; one already ended by dragging has been
        // cleared to null, so the release only hides the window.
        if (recordInfo != null && recordInfo.m_Status == VoiceStatus.RECORDING)
        {
            ChatVoice.AxVoice_CompleteRecord(recordInfo.m_VoiceId);
        }
       
    }

    public void OnDragVoiceButton(GameObject go, Vector2 delta)
    {
        Vector2 pos = UICamera.currentTouch.pos;
        Vector3 curPos = UICamera.mainCamera.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0));
        Vector3 distance = go.transform.position - curPos;
        // Converts the touch position to world space and compares it with the button; a distance
        // of 0.2 world units or more counts as leaving the button.
        if (distance.magnitude >= 0.2f
            && ChatVoice.CurRecordVoiceInfo != null)
        {
            ChatVoice.AxVoice_CompleteRecord(ChatVoice.CurRecordVoiceInfo.m_VoiceId);
            ChatVoice.CurRecordVoiceInfo.Reset();
            ChatVoice.CurRecordVoiceInfo = null;

            ChatHelper.ShowChatStatusTip(MitaTec.Network.ChatStatus.ChatStatus_NotYetRecord);
        }
    }
}
