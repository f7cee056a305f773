/*
 * Runs a 20-second voice recording countdown while the panel is visible. Enabling the panel marks
 * the start time, zeroes ChatVoice's elapsed counter and pauses game audio; disabling it resumes
 * the audio. Each frame writes the elapsed whole seconds into ChatVoice.m_RecordElapsed. It then
 * either shows the remaining seconds or, once time is up, completes the active recording and hides
 * the panel.
 */
using System;
using UnityEngine;
using MitaTec;

public class ChatRecordPanel : UIBase
{
    private UILabel m_CountdownLabel;
    private DateTime m_RecordStart = DateTime.Now;

    protected override void StartImpl()
    {
        try
        {
            Transform countdownRootT = transform.Find("countdown");
            if (countdownRootT != null)
            {
                m_CountdownLabel = countdownRootT.gameObject.GetComponent<UILabel>();
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        m_RecordStart = DateTime.Now;
        ChatVoice.m_RecordElapsed = 0;
        ChatHelper.PauseAllGameAudio();
    }

    protected override void OnDisableImpl()
    {
        ChatHelper.ResumeAllGameAudio();
    }

    protected override void UpdateImpl()
    {
        try
        {
            TimeSpan span = DateTime.Now - m_RecordStart;
            double elapsedSecond = span.TotalSeconds;
            // Remaining whole seconds, truncated. At 3.4 s elapsed this is (int)16.6 = 16; at 19.5
            // s it is (int)0.5 = 0. The recording therefore ends once more than 19 seconds have
            // passed.
            int type = (int)(20 - elapsedSecond);
            ChatVoice.m_RecordElapsed = (uint)elapsedSecond;
            if (type <= 0)
            {
                VoiceInfo v = ChatVoice.CurRecordVoiceInfo;
                // Only a voice still in the RECORDING state is completed, but the panel is hidden
                // in every case.
                if (v != null && v.m_Status == VoiceStatus.RECORDING)
                {
                    ChatVoice.AxVoice_CompleteRecord(v.m_VoiceId);

                }
                UIManager.Instance.HideWindowByName("ChatRecordPanel");
            }
            else
            {
                if (m_CountdownLabel != null)
                {
                    string stringForDict = Dict.Get("StrDictionary_String_933");
                    m_CountdownLabel.text = String.Format(stringForDict, type);
                }
                return;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
