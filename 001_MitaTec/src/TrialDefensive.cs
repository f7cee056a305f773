/*
 * Fills a panel's texts each time it is enabled: a time window built from the MpveBaseConfig for
 * sceneId, plus a title and a talk line from Dict. The second talk label is cleared.
 */
using System;
using UnityEngine;
using MitaTec;

public class TrialDefensive : UIBase
{
    public UILabel labelTimeTip;
    public UILabel labelTalk1;
    public UILabel labelTalk2;
    public UILabel labelTitle;

    int sceneId = 4031;
    /// <summary>
    /// startTime is a field rewritten on each enable, and it stays empty until an enable runs with
    /// labelTimeTip assigned.
    /// </summary>
    string startTime = string.Empty;

    protected override void OnEnableImpl()
    {
        try
        {
            if (labelTimeTip != null)
            {
                MpveBaseConfig config = MpveBaseConfigProvider.Instance.GetMpveBaseConfig(sceneId);
                // Both ends default to "00:00" when no config is found for the scene.
                startTime = "00:00";
                string endTime = "00:00";
                if (config != null)
                {
                    // Hours and minutes below 10 get a leading zero, so a start of 9 hours and 5
                    // minutes gives "09:05".
                    startTime = config.m_StartHour < 10 ? "0" + config.m_StartHour : config.m_StartHour.ToString();
                    startTime += ":" + (config.m_StartMinute < 10 ? "0" + config.m_StartMinute : config.m_StartMinute.ToString());
                    endTime = config.m_EndHour < 10 ? "0" + config.m_EndHour : config.m_EndHour.ToString();
                    endTime += ":" + (config.m_EndMinute < 10 ? "0" + config.m_EndMinute : config.m_EndMinute.ToString());
                }
                labelTimeTip.text = Dict.Format("StrDictionary_String_444", startTime, endTime);
            }
            if (labelTitle != null)
            {
                labelTitle.text = Dict.Get("StrDictionary_String_644");
            }
            if (labelTalk1 != null)
            {
                // Literal backslash-n pairs in the dictionary text are turned into real line
                // breaks.
                labelTalk1.text = Dict.Get("StrDictionary_String_649").Replace("\\n", "\n");
            }
            if (labelTalk2 != null)
            {
                labelTalk2.text = string.Empty;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
