/*
 * Builds the text for one talent card phase. An active attribute gives its formatted opened
 * description, passing isLevelUp through; an inactive one gives the unopened description. A
 * newline can be appended.
 */
using System;
using MitaTec;

public class TalentAttributeUtil
{
    public static String GetTalentAttributeIntroduce(TalentCard card, TalentPhase phase, bool isLevelUp, bool is_add_return)
    {
        String result = String.Empty;
        TalentAttribute attr = card.GetAttribute(phase);
        // A missing attribute or config returns an empty string, and no newline is added even when
        // is_add_return is set.
        if (attr == null || attr.Config == null)
        {
            return result;
        }
        ItemAttributeConfig config = attr.Config;
        if (attr.IsActive)
        {
            result = attr.FormatDescribe(Dict.Get(config.m_OpenDes), isLevelUp);
        }
        else
        {
            result = Dict.Get(config.m_UnOpenDes);
        }
        if (is_add_return)
        {
            result += "\n";
        }
        return result;
    }
}
