/*
 * Fills an event panel each time it is enabled. The open time range comes from the config for
 * scene 4011, followed by a fixed title and a description text. The second label is cleared. Any
 * exception is logged instead of thrown.
 */
using System;
using MitaTec;
using UnityEngine;

public class TrialShiLian : UIBase
{
    public UILabel labelTimeTip;
    public UILabel label1;
    public UILabel label2;
    public UILabel labelTitle;

    /// <summary>
    /// The config key for the time window.
    /// </summary>
    private int sceneId = 4011;
    private string startTime = string.Empty;

    protected override void OnEnableImpl()
    {
        try
        {
            if (labelTimeTip != null)
            {
                MpveBaseConfig mbc = MpveBaseConfigProvider.Instance.GetMpveBaseConfig(sceneId);
                // "00:00" stays in both start and end when no config exists for the scene.
                startTime = "00:00";
                string endTime = "00:00";
                if (mbc != null)
                {
                    // Pads to two digits, so hour 9 and minute 5 become "09:05", while 21 stays
                    // "21".
                    startTime = mbc.m_StartHour < 10 ? "0" + mbc.m_StartHour : mbc.m_StartHour.ToString();
                    startTime += ":" + (mbc.m_StartMinute < 10 ? "0" + mbc.m_StartMinute : mbc.m_StartMinute.ToString());
                    endTime = mbc.m_EndHour < 10 ? "0" + mbc.m_EndHour : mbc.m_EndHour.ToString();
                    endTime += ":" + (mbc.m_EndMinute < 10 ? "0" + mbc.m_EndMinute : mbc.m_EndMinute.ToString());
                }
                labelTimeTip.text = Dict.Format("StrDictionary_String_444", startTime, endTime);
            }

            if (labelTitle != null)
            {
                labelTitle.text = Dict.Get("StrDictionary_String_439");
            }

            if (label1 != null)
            {
                label1.text = Dict.Get("StrDictionary_String_416").Replace("\\n", "\n");
            }
            if (label2 != null)
            {
                label2.text = string.Empty;
            }
        }
        catch (Exception ex)
        {
            // Labels not reached before the exception keep their old text.
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
