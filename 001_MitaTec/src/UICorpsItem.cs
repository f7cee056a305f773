/*
 * Base class for corps rows and panels. Its helpers write the corps icon, name, member count and
 * power into widgets, skipping any that are not assigned. Other helpers map member titles to
 * dictionary keys and hero ids to portrait sprite names.
 */
using UnityEngine;
using MitaTec;

public class UICorpsItem : UIBase
{
    /// <summary>
    /// 策划分配的英雄职业ID
    /// </summary>
    public enum HeroTypeEnum
    {
        T_Jianshi = 1,
        T_Cike = 2,
        T_Fashi_3 = 3,
        T_Gunner = 4,
    };

    public UISprite spCorpsIcon;
    public UILabel lblName;
    public UILabel lblMembersNum;
    public UILabel lblFighting;

    protected void SetCorpsIcon(string corpsName)
    {
        if(spCorpsIcon != null)
        {
            spCorpsIcon.spriteName = corpsName;
        }
    }

    protected void SetCorpsName(string name)
    {
        if(lblName != null)
        {
            lblName.text = name;
        }
    }

    protected void SetCorpsMembersNum(int level, int count)
    {
        // Capacity comes from the corps level, so a level with capacity 30 and 12 members shows
        // "12/30".
        int total = CorpsConfigProvider.Instance.GetCorpsCapacityByLevel(level);
        if(lblMembersNum != null)
        {
            lblMembersNum.text = count + "/" + total;
        }
    }

    protected void SetCorpsFighting(int fighting)
    {
        if (lblFighting != null)
        {
            lblFighting.text = fighting.ToString();
        }
    }

    protected string GetMemberTitle(CorpsMemberInfo info)
    {
        // A null member, and any title outside the switch, fall back to the same key as
        // CorpsTitle.Normal.
        if (info == null) 
            return "StrDictionary_String_853";

        switch (info.Title)
        {
            case CorpsTitle.Boss:
                return "StrDictionary_String_850";
            case CorpsTitle.Staff:
                return "StrDictionary_String_851";
            case CorpsTitle.Captain:
                return "StrDictionary_String_852";
            case CorpsTitle.Normal:
                return "StrDictionary_String_853";
            default:
                return "StrDictionary_String_853";
        }
    }

    protected string GetCorpsMemberPortrait(int heroId)
    {
        // Returns an empty string when no PlayerConfig exists for the hero id.
        PlayerConfig conf = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (conf != null)
        {
            return conf.m_PortraitForCell;
        }
        return string.Empty;
    }
}
