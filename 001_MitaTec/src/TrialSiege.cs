/*
 * Fills the siege event panel on every enable. It uses the same time-range formatting as the trial
 * panel, but with scene 4032 and its own title and text. The second talk label is cleared.
 * Exceptions are logged.
 */
using System;
using MitaTec;
using UnityEngine;

public class TrialSiege : UIBase
{
    public UILabel labelTimeTip;
    public UILabel labelTalk1;
    public UILabel labelTalk2;
    public UILabel labelTitle;

    /// <summary>
    /// The config key for the time window shown in labelTimeTip.
    /// </summary>
    private int sceneId = 4032;
    private string startTime = string.Empty;

    protected override void OnEnableImpl()
    {
        try
        {
            if (labelTimeTip != null)
            {
                MpveBaseConfig mbc = MpveBaseConfigProvider.Instance.GetMpveBaseConfig(sceneId);
                // Used as the fallback for both ends when GetMpveBaseConfig returns null.
                startTime = "00:00";
                string endTime = "00:00";
                if (mbc != null)
                {
                    // Single-digit values get a leading zero, so 8:30 to 22:00 shows as "08:30"
                    // and "22:00".
                    startTime = mbc.m_StartHour < 10 ? "0" + mbc.m_StartHour : mbc.m_StartHour.ToString();
                    startTime += ":" + (mbc.m_StartMinute < 10 ? "0" + mbc.m_StartMinute : mbc.m_StartMinute.ToString());
                    endTime = mbc.m_EndHour < 10 ? "0" + mbc.m_EndHour : mbc.m_EndHour.ToString();
                    endTime += ":" + (mbc.m_EndMinute < 10 ? "0" + mbc.m_EndMinute : mbc.m_EndMinute.ToString());
                }
                labelTimeTip.text = Dict.Format("StrDictionary_String_444", startTime, endTime);
            }

            if (labelTitle != null)
            {
                labelTitle.text = Dict.Get("StrDictionary_String_646");
            }

            if (labelTalk1 != null)
            {
                labelTalk1.text = Dict.Get("StrDictionary_String_650").Replace("\\n", "\n");
            }
            if (labelTalk2 != null)
            {
                labelTalk2.text = string.Empty;
            }

        }
        catch (Exception ex)
        {
            // Logging here keeps a failed lookup from stopping the enable.
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

}
