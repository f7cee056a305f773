/*
 * Holds the data for one equipment cell and orders cells by quality. Higher m_PropertyRank comes
 * first, and within the same rank the higher fightScore comes first.
 */
using System;
using UnityEngine;
using MitaTec;

public class EquipContainerCellData
{
    public int itemCell;
    public ItemDataInfo item;
    /// <summary>
    /// Signed fight-score change; the cell shows its sign as the up or down marker.
    /// </summary>
    public int fightScore;

}

public class EquipContainerView : NewUIScrollViewForEquip
{
    public EquipContainerView()
    {
    }



    /// <summary>
    /// For example, rank 3 against rank 2 returns -1, so rank 3 sorts first. Two cells with the
    /// same rank and score, or any pair where either side is not cell data, return 0.
    /// </summary>
    public override int CompareCard(System.Object data1, System.Object data2)
    {
        if (data1 is EquipContainerCellData && data2 is EquipContainerCellData)
        {
            EquipContainerCellData SkillWrapper1 = data1 as EquipContainerCellData;
            EquipContainerCellData SkillWrapper2 = data2 as EquipContainerCellData;
            if (SkillWrapper1.item.ItemConfig.m_PropertyRank < SkillWrapper2.item.ItemConfig.m_PropertyRank)
            {
                return 1;
            }
            else if (SkillWrapper1.item.ItemConfig.m_PropertyRank > SkillWrapper2.item.ItemConfig.m_PropertyRank)
            {
                return -1;
            }

            //同一品质看评分
            if (SkillWrapper1.fightScore > SkillWrapper2.fightScore)
            {
                return -1;
            }
            else if (SkillWrapper1.fightScore < SkillWrapper2.fightScore)
            {
                return 1;
            }
        }

        return 0;
    }
}
