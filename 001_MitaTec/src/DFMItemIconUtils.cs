/*
 * Fills an item icon object from the item table. The first child UITexture gets the item's
 * texture, the object's own UISprite gets a quality frame sprite, and the first child UILabel gets
 * a count or a coloured name. Quality ranks map to hex colours that serve both as NGUI colour tags
 * and as Color values. Callers reach it through the static Instance, and GetCommonItemBottom adds
 * the common prefab and fills it the same way.
 */
using System;
using MitaTec;
using UnityEngine;

/// <summary>
/// 物品图标：按物品表把图标、品质框、数量放到一个图标对象上；品质的颜色。
/// 图标对象里第一个 UITexture 是图标，自身的 UISprite 是品质框，第一个 UILabel 是数量（装备提示上是名字）。
/// </summary>
public class DFMItemIconUtils
{
    private static DFMItemIconUtils m_Instance = new DFMItemIconUtils();

    public static DFMItemIconUtils Instance
    {
        get { return m_Instance; }
    }

    // 代表货币的物品：101 金币、102 钻石、103 经验
    public int m_Money = 101;
    public int m_Diamond = 102;
    public int m_Exp = 103;

    // 品质 1..7（灰绿蓝紫粉橙黄）的颜色，与 ItemPromotion 列物品时的颜色标签一致
    private static readonly string[] s_RankColors = { "ffffff", "ffffff", "00fb4a", "41c0ff", "ab2eff", "ff33ff", "ffa300", "fcff24" };

    // 品质框的精灵名前缀，按 BlackMarketCellBgTexType（0 方形、1 盾形）
    private static readonly string[] s_FramePrefixes = { "pinzhi_fang_", "pinzhi_dun_" };

    /// <summary>
    /// Ranks outside 0..7 fall back to white at index 0, and ranks 0 and 1 are both white; for
    /// example, rank 3 gives 41c0ff.
    /// </summary>
    private static string GetRankColorHex(int rank)
    {
        if (rank < 0 || rank >= s_RankColors.Length)
        {
            return s_RankColors[0];
        }
        return s_RankColors[rank];
    }

    public Color SetColorItem(int rank)
    {
        string hex = GetRankColorHex(rank);
        // Each pair of hex digits becomes one channel divided by 255; 00fb4a gives red 0, green
        // 251/255 ≈ 0.98, blue 74/255 ≈ 0.29 and alpha 1.
        return new Color(Convert.ToInt32(hex.Substring(0, 2), 16) / 255f,
            Convert.ToInt32(hex.Substring(2, 2), 16) / 255f,
            Convert.ToInt32(hex.Substring(4, 2), 16) / 255f, 1f);
    }

    public string GetStrByColor(int rank, string text)
    {
        // Wraps the text in an NGUI colour tag: rank 2 with "Sword" gives [00fb4a]Sword[-].
        return "[" + GetRankColorHex(rank) + "]" + text + "[-]";
    }

    /// <summary>
    /// 物品品质框的精灵名。
    /// </summary>
    public string SetPropertyRankFrame(ItemConfig config, int frameType)
    {
        // A null config counts as rank 0, and a frame type out of range uses the square prefix;
        // rank 4 with frame type 1 gives pinzhi_dun_4.
        int rank = null != config ? config.m_PropertyRank : 0;
        string prefix = (frameType >= 0 && frameType < s_FramePrefixes.Length) ? s_FramePrefixes[frameType] : s_FramePrefixes[0];
        return prefix + rank;
    }

    public void SetItemInfo(ItemIconType type, GameObject go, int itemId)
    {
        SetItemInfo(type, go, itemId, -1);
    }

    /// <summary>
    /// num 小于 0 时不显示数量。
    /// </summary>
    public void SetItemInfo(ItemIconType type, GameObject go, int itemId, int num)
    {
        if (null == go)
        {
            return;
        }
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
        // An item id with no row leaves the object untouched.
        if (null == config)
        {
            return;
        }
        UITexture icon = go.GetComponentInChildren<UITexture>();
        if (null != icon)
        {
            icon.mainTexture = ResourceSystem.GetSharedResource(config.m_ItemTrueName) as Texture;
        }
        UISprite frame = go.GetComponent<UISprite>();
        if (null != frame)
        {
            // Talent cards get the shield-shaped frame, and every other icon type gets the square
            // one.
            int frameType = (ItemIconType.Talent_card == type) ? (int)BlackMarketCellBgTexType.BlackMarketTexType_Shield : (int)BlackMarketCellBgTexType.BlackMarketTexType_Square;
            frame.spriteName = SetPropertyRankFrame(config, frameType);
        }
        UILabel numLabel = go.GetComponentInChildren<UILabel>();
        // 装备栏自己显示等级，不写数量
        if (null != numLabel && ItemIconType.Equip_slot != type)
        {
            // 装备提示的第一个标签是名字（ItemPropertyInfo.UpdateTop 随后在名字后接强化等级）
            numLabel.text = ItemIconType.Equip_Property == type ? GetStrByColor(config.m_PropertyRank, Dict.Get(config.m_ItemName)) : (num >= 0 ? num.ToString() : string.Empty);
        }
    }

    /// <summary>
    /// 在图标的父对象下加一个通用物品图标（UI/Common/ItemBottom）并填好。
    /// </summary>
    public GameObject GetCommonItemBottom(GameObject parent, int itemId, int num)
    {
        GameObject prefab = ResourceSystem.GetSharedResource("UI/Common/ItemBottom") as GameObject;
        if (null == prefab)
        {
            return null;
        }
        GameObject item = NGUITools.AddChild(parent, prefab);
        SetItemInfo(ItemIconType.Common_t, item, itemId, num);
        return item;
    }

    /// <summary>
    /// 有获取途径的物品打开图鉴窗口。
    /// </summary>
    public void UsingPlace(int itemId)
    {
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
        // Only items whose m_UsingPlace is above 0 open the GamePokey window, and the item id is
        // not passed on to it.
        if (null != config && config.m_UsingPlace > 0)
        {
            UIManager.Instance.ShowWindowByName("GamePokey");
        }
    }
}
