/*
 * Shows one kill record row, writing the player name, corps name and kill count into whichever
 * labels are assigned.
 */
using UnityEngine;
using MitaTec;

public class UICorpsKillRecord : UIBase
{
    public UILabel m_UserName;
    public UILabel m_CorpsName;
    public UILabel m_KillCount;

    public void Init(string userName, string corpsName, int killCount)
    {
        if (null != m_UserName)
        {
            m_UserName.text = userName;
        }
        if (null != m_CorpsName)
        {
            m_CorpsName.text = corpsName;
        }
        if (null != m_KillCount)
        {
            m_KillCount.text = killCount.ToString();
        }
    }
}
