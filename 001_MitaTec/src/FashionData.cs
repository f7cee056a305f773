/*
 * Builds the ownership, wear, shop-rank and fight-score state of one fashion item for the current
 * role. init reads the item config and acts only on wear parts 20 to 22. It maps each part to the
 * role's dressed slot (22 weapon, 20 coat, 21 humanoid) and compares that dressed item with the
 * role's bought record. With no role, no config, or a part outside that range, the fields keep
 * their defaults: m_Rank stays 999 and m_battleVal stays 0.
 */
using MitaTec;
public class FashionData
{
    public int m_fashionId;
    public bool m_bIsDressed;
    public bool m_bIsBuyed;
    public int m_LeftDays;
    public bool m_bUseforever;

    public int m_battleVal;
    /// <summary>
    /// Default kept when the item has no custom shop config entry.
    /// </summary>
    public int m_Rank = 999;
    public FashionData()
    {

    }

    public void init(int fa_id)
    {
        m_fashionId = fa_id;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role)
        {
            ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(fa_id);
            if (null != config)
            {
                // Both bounds are exclusive, so only parts 20, 21 and 22 pass; an item with part
                // 19 or 23 gets no rank or fight score.
                if (config.m_WearParts > 19 && config.m_WearParts < 23)
                {
                    FashionDataInfo info = role.GetBuyedFashion(fa_id);
                    if (null != info)
                    {
                        FashionDataInfo dressed_fashion = null;
                        if (config.m_WearParts == 22)
                        {
                            dressed_fashion = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.FashionIndex_Weapon);
                        }
                        else if (config.m_WearParts == 20)
                        {
                            dressed_fashion = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.FashionIndex_Coat);

                        }
                        else if (config.m_WearParts == 21)
                        {
                            dressed_fashion = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.FashionIndex_Humanoid);

                        }
                        // Any bought item is marked bought; it is also marked dressed only when
                        // the role's dressed item in its slot has the same ItemID.
                        if (null != dressed_fashion)
                        {
                            if (dressed_fashion.ItemID == info.ItemID)
                            {
                                m_bIsDressed = true;
                                m_bIsBuyed = true;
                            }
                            else
                            {
                                m_bIsBuyed = true;
                            }
                        }
                        else
                        {
                            m_bIsBuyed = true;
                        }

                        // Lifetime data is copied only for bought items; unbought ones keep false
                        // and 0.
                        m_bUseforever = info.UseForever;
                        m_LeftDays = info.LeftDays();

                    }

                    // 商城排序
                    CustomShopConfig shop_config = CustomShopConfigProvider.Instance.GetCustomShopConfig(fa_id);
                    if (null != shop_config)
                    {
                        m_Rank = shop_config.m_Rank;
                    }

                    CalcMyBattleVal();
                }
            }

        }
    }
    private void CalcMyBattleVal()
    {
        m_battleVal = DFMUtils.Instance.GetFashionFightScore(m_fashionId);
    }
}
