/*
 * Fills one row of a team ending panel: the portrait comes from the player config looked up by
 * heroId, and the level, name, damage, relive and behit values are shown as text.
 */
using UnityEngine;
using MitaTec;
public class UITeamEndingData : UIBase
{
    public UISprite spHead;
    public UILabel lblLv;
    public UILabel lblName;
    public UILabel lblDamage;
    public UILabel lblReLiveTime;
    public UILabel lblBeHitTime;

    public UIProgressBar progress;

    /// <summary>
    /// Nothing is set up at start; the row stays blank until InitData is called.
    /// </summary>
    protected override void StartImpl()
    {
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    internal void InitData(int heroId,int lv,string name,int damage,int relive,int behit)
    {
        // Every widget is optional: an unassigned one is skipped, and when no config exists for
        // heroId the portrait keeps its current sprite.
        if(spHead != null)
        {
            PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
            if(config != null)
            {
                spHead.spriteName = config.m_Portrait;
            }
        }
        if(lblLv != null)
            lblLv.text = lv.ToString();
        if(lblName != null)
            lblName.text = name;
        if(lblDamage != null)
            lblDamage.text = damage.ToString();
        if(lblReLiveTime != null)
            lblReLiveTime.text = relive.ToString();
        if(lblBeHitTime != null)
            lblBeHitTime.text = behit.ToString();
    }
}
