using System.Collections.Generic;
using MitaTec;
using UnityEngine;

/// <summary>
/// 属性文字：附加属性（AppendAttributeConfig）逐条列出，装备的基础属性（生命、攻击、物防、魔防）按等级列出，
/// 写法与物品提示界面（ItemProperty1）相同；给了 EquipAttributes 时把各项数值累加进去。
/// </summary>
public class UIAppendAttrManager
{
    private static UIAppendAttrManager m_Instance = new UIAppendAttrManager();

    public static UIAppendAttrManager Instance
    {
        get { return m_Instance; }
    }

    /// <summary>
    /// 附加属性的各条文字（“名称+数值”，百分比的写成“+n%”）；没有这个附加属性时为 null。
    /// </summary>
    public List<string> GetAppendProperty(int appendAttrId, EquipAttributes attributes)
    {
        return GetAppendProperty(appendAttrId, string.Empty, attributes);
    }

    /// <summary>
    /// 同 GetAppendProperty，每条前面加上 prefix（颜色或分隔）。
    /// </summary>
    public List<string> GetFormatAppendProperty(int appendAttrId, string prefix)
    {
        return GetAppendProperty(appendAttrId, prefix, null);
    }

    /// <summary>
    /// 装备在 level 级时的基础属性，一条一行。
    /// </summary>
    public string GetAddProperty(int equipId, int level)
    {
        List<string> list = GetAddPropertyOfStar(equipId, level, 0f, null);
        if (null == list)
        {
            return string.Empty;
        }
        return string.Join("\n", list.ToArray());
    }

    /// <summary>
    /// 装备在 level 级时的基础属性各条（升星加成的比例 percent 由调用方接在每条后面）；给了 attributes 时把数值累加进去：类型 1 的加进“2”项，其余取整加进“1”项，同物品提示界面。
    /// </summary>
    public List<string> GetAddPropertyOfStar(int equipId, int level, float percent, EquipAttributes attributes)
    {
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(equipId);
        if (null == config || null == config.m_AttrData)
        {
            return null;
        }
        List<string> list = new List<string>();
        AttrDataConfig attr = config.m_AttrData;
        // 升级等级固定为 1，同物品提示界面
        int upgradelevel = 1;
        float data = attr.GetAddHpMax(1f, upgradelevel, level);
        AddBaseLine(list, data, "StrDictionary_String_85", attr.m_HpMaxType);
        if (null != attributes)
        {
            if (attr.m_HpMaxType == 1)
            {
                attributes.HpMax2 += data;
            }
            else
            {
                attributes.HpMax1 += (int)data;
            }
        }
        data = attr.GetAddAd(1f, upgradelevel, level);
        AddBaseLine(list, data, "StrDictionary_String_86", attr.m_AdType);
        if (null != attributes)
        {
            if (attr.m_AdType == 1)
            {
                attributes.Ad2 += data;
            }
            else
            {
                attributes.Ad1 += (int)data;
            }
        }
        data = attr.GetAddADp(1f, upgradelevel, level);
        AddBaseLine(list, data, "StrDictionary_String_87", attr.m_ADpType);
        if (null != attributes)
        {
            if (attr.m_ADpType == 1)
            {
                attributes.Adp2 += data;
            }
            else
            {
                attributes.Adp1 += (int)data;
            }
        }
        data = attr.GetAddMDp(1f, upgradelevel, level);
        AddBaseLine(list, data, "StrDictionary_String_88", attr.m_MDpType);
        if (null != attributes)
        {
            if (attr.m_MDpType == 1)
            {
                attributes.Mdp2 += data;
            }
            else
            {
                attributes.Mdp1 += (int)data;
            }
        }
        return list;
    }

    /// <summary>
    /// 物品的基础属性：名称与数值分别放进两个表。
    /// </summary>
    public void GetItemProperty(int itemId, List<string> attrName, List<string> attrVal)
    {
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
        if (null == config || null == config.m_AttrData)
        {
            return;
        }
        AttrDataConfig attr = config.m_AttrData;
        AddNameValue(attrName, attrVal, attr.GetAddHpMax(1f, 1), "StrDictionary_String_85", attr.m_HpMaxType);
        AddNameValue(attrName, attrVal, attr.GetAddAd(1f, 1), "StrDictionary_String_86", attr.m_AdType);
        AddNameValue(attrName, attrVal, attr.GetAddADp(1f, 1), "StrDictionary_String_87", attr.m_ADpType);
        AddNameValue(attrName, attrVal, attr.GetAddMDp(1f, 1), "StrDictionary_String_88", attr.m_MDpType);
    }

    private List<string> GetAppendProperty(int appendAttrId, string prefix, EquipAttributes attributes)
    {
        AppendAttributeConfig append = AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(appendAttrId);
        if (null == append)
        {
            return null;
        }
        List<string> list = new List<string>();
        // 附加属性的数值不随等级变化
        int level = 1;
        float data = 0f;
        data = append.GetAddHpMax1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_85", false);
        if (null != attributes)
        {
            attributes.HpMax1 += data;
        }
        data = append.GetAddHpMax2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_309", true);
        if (null != attributes)
        {
            attributes.HpMax2 += data;
        }
        data = append.GetAddEpMax1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_315", false);
        if (null != attributes)
        {
            attributes.EpMax1 += data;
        }
        data = append.GetAddEpMax2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_316", true);
        if (null != attributes)
        {
            attributes.EpMax2 += data;
        }
        data = append.GetAddAd1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_86", false);
        if (null != attributes)
        {
            attributes.Ad1 += data;
        }
        data = append.GetAddAd2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_310", true);
        if (null != attributes)
        {
            attributes.Ad2 += data;
        }
        data = append.GetAddADp1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_87", false);
        if (null != attributes)
        {
            attributes.Adp1 += data;
        }
        data = append.GetAddADp2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_311", true);
        if (null != attributes)
        {
            attributes.Adp2 += data;
        }
        data = append.GetAddMDp1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_88", false);
        if (null != attributes)
        {
            attributes.Mdp1 += data;
        }
        data = append.GetAddMDp2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_312", true);
        if (null != attributes)
        {
            attributes.Mdp2 += data;
        }
        data = append.GetAddCri(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_89", true);
        if (null != attributes)
        {
            attributes.Cri += data;
        }
        data = append.GetAddPow(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_90", true);
        if (null != attributes)
        {
            attributes.Pow += data;
        }
        data = append.GetAddBackHitPow(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_91", true);
        if (null != attributes)
        {
            attributes.BackHitPow += data;
        }
        data = append.GetAddCrackPow(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_92", true);
        if (null != attributes)
        {
            attributes.CrackPow += data;
        }
        data = append.GetAddHpRecover1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_321", false);
        if (null != attributes)
        {
            attributes.HpRecover1 += data;
        }
        data = append.GetAddHpRecover2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_322", true);
        if (null != attributes)
        {
            attributes.Hprecover2 += data;
        }
        data = append.GetAddEpRecover1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_323", false);
        if (null != attributes)
        {
            attributes.EpRecover1 += data;
        }
        data = append.GetAddEpRecover2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_324", true);
        if (null != attributes)
        {
            attributes.EpRecover2 += data;
        }
        data = append.GetAddSpd1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_325", false);
        if (null != attributes)
        {
            attributes.Spd1 += data;
        }
        data = append.GetAddSpd2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_326", true);
        if (null != attributes)
        {
            attributes.Spd2 += data;
        }
        data = append.GetAddFireDam1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_93", false);
        if (null != attributes)
        {
            attributes.FireDam1 += data;
        }
        data = append.GetAddFireDam2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_328", true);
        if (null != attributes)
        {
            attributes.FireDam2 += data;
        }
        data = append.GetAddFireErd1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_96", false);
        if (null != attributes)
        {
            attributes.FireErd1 += data;
        }
        data = append.GetAddFireErd2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_330", true);
        if (null != attributes)
        {
            attributes.FireErd2 += data;
        }
        data = append.GetAddIceDam1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_94", false);
        if (null != attributes)
        {
            attributes.IceDam1 += data;
        }
        data = append.GetAddIceDam2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_332", true);
        if (null != attributes)
        {
            attributes.IceDam2 += data;
        }
        data = append.GetAddIceErd1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_97", false);
        if (null != attributes)
        {
            attributes.IceErd1 += data;
        }
        data = append.GetAddIceErd2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_334", true);
        if (null != attributes)
        {
            attributes.IceErd2 += data;
        }
        data = append.GetAddPoisonDam1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_95", false);
        if (null != attributes)
        {
            attributes.PoisonDam1 += data;
        }
        data = append.GetAddPoisonDam2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_336", true);
        if (null != attributes)
        {
            attributes.PoisonDam2 += data;
        }
        data = append.GetAddPoisonErd1(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_98", false);
        if (null != attributes)
        {
            attributes.PoisonErd1 += data;
        }
        data = append.GetAddPoisonErd2(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_338", true);
        if (null != attributes)
        {
            attributes.PoisonErd2 += data;
        }
        data = append.GetAddADefenceStrike(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_341", true);
        if (null != attributes)
        {
            attributes.ADefenceStrike += data;
        }
        data = append.GetAddMDefenceStrike(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_342", true);
        if (null != attributes)
        {
            attributes.MDefenceStrike += data;
        }
        data = append.GetAddADefenceReduce(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_343", false);
        if (null != attributes)
        {
            attributes.ADefenceReduce += data;
        }
        data = append.GetAddMDefenceReduce(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_344", false);
        if (null != attributes)
        {
            attributes.MDefenceReduce += data;
        }
        data = append.GetAddBlockStrike(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_345", true);
        if (null != attributes)
        {
            attributes.BlockStrike += data;
        }
        data = append.GetAddPvpDamage(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_346", true);
        if (null != attributes)
        {
            attributes.PvpDamage += data;
        }
        data = append.GetAddPvpHp(1f, level);
        AddLine(list, prefix, ref data, "StrDictionary_String_347", true);
        if (null != attributes)
        {
            attributes.PvpHp += data;
        }
        return list;
    }

    // 平的数值取整后再累加，百分比的不取整
    private void AddLine(List<string> list, string prefix, ref float data, string strId, bool isPercent)
    {
        if (Mathf.Abs(data) > float.Epsilon)
        {
            string addStr = (data > 0) ? "+" : string.Empty;
            if (isPercent)
            {
                list.Add(prefix + Dict.Get(strId) + addStr + Mathf.FloorToInt(data * 100) + "%");
            }
            else
            {
                data = Mathf.FloorToInt(data);
                list.Add(prefix + Dict.Get(strId) + addStr + data);
            }
        }
    }

    private void AddBaseLine(List<string> list, float data, string strId, int type)
    {
        if (Mathf.Abs(data) > float.Epsilon)
        {
            list.Add(Dict.Get(strId) + UIManager.GetItemProtetyStr(data, type));
        }
    }

    private void AddNameValue(List<string> attrName, List<string> attrVal, float data, string strId, int type)
    {
        if (Mathf.Abs(data) > float.Epsilon)
        {
            attrName.Add(Dict.Get(strId));
            attrVal.Add(UIManager.GetItemProtetyStr(data, type));
        }
    }
}
