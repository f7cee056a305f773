using UnityEngine;
using MitaTec;

/// <summary>
/// The card of another player opened from a list (a guild member): name, level, fight score, guild,
/// VIP medal and hero portrait.
/// </summary>
public class DynamicFriend : UIBase
{
    public UILabel lblName;
    public UILabel lblLevel;
    public UILabel lblFightScore;
    public UISprite spHead;

    public void SetScoreInfo(string nickname, int level, int fightScore, ulong corpsId, int vipMedalId)
    {
        m_VipMedalId = vipMedalId;
        if (null != lblName)
        {
            lblName.text = nickname;
        }
        if (null != lblLevel)
        {
            lblLevel.text = level.ToString();
        }
        if (null != lblFightScore)
        {
            lblFightScore.text = fightScore.ToString();
        }
    }

    /// <summary>
    /// The portrait is the hero's PlayerConfig portrait.
    /// </summary>
    public void SetHeadInfo(int heroId)
    {
        PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (null != playerConfig && null != spHead)
        {
            spHead.spriteName = playerConfig.m_Portrait;
        }
    }

    /// <summary>
    /// The medal of the player last shown; 0 before any.
    /// </summary>
    public int GetVipMedalId()
    {
        return m_VipMedalId;
    }

    private int m_VipMedalId = 0;
}
