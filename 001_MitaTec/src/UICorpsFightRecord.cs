/*
 * Fills one row of the corps battle record with both camps' member names and a result sprite for
 * each side.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UICorpsFightRecord : UIBase
{
    public UILabel m_SelfCampName;
    public UISprite m_SelfCampResult;
    public UILabel m_EnemyCampName;
    public UISprite m_EnemyCampResult;

    public void Init(List<string> selfCampName, List<string> enemyCampName, bool isSelfWin, bool isDraw)
    {
        if (null != m_SelfCampName)
        {
            m_SelfCampName.text = FormatNames(selfCampName);
        }
        if (null != m_EnemyCampName)
        {
            m_EnemyCampName.text = FormatNames(enemyCampName);
        }

        // A draw gives both camps the sprite that the losing side otherwise gets.
        if (isDraw)
        {
            m_SelfCampResult.spriteName = "bai";
            m_EnemyCampResult.spriteName = "bai";
        }
        else if (isSelfWin)
        {
            m_SelfCampResult.spriteName = "sheng";
            m_EnemyCampResult.spriteName = "bai";
        }
        else
        {
            m_SelfCampResult.spriteName = "bai";
            m_EnemyCampResult.spriteName = "sheng";
        }
    }

    private string FormatNames(List<string> names)
    {
        string res = string.Empty;
        for (int i = 0; i < names.Count; i++)
        {
            // Each name is placed after a space and left-aligned in seven characters, so ["Ann",
            // "Bob"] gives " Ann     Bob    ". Names longer than seven characters are not cut.
            res = string.Format("{0} {1}", res, string.Format("{0, -7}", names[i]), names[i]);
        }
        return res;
    }
}
