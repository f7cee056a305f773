/*
 * Recomputes a player character's base and actual properties from scratch on each call. The base
 * is rebuilt from the hero's table row plus its level-growth row when that row exists. A copy of
 * the base then gains every worn item, gem, magic, unlocked legacy, soul part and the medal.
 * Coefficients are applied to the total, which replaces the actual property before the change
 * callback runs.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Works out a player character's attributes: the hero's table row and its per-level
    /// growth make the base; the actual attributes add what it wears (equipment, gems, magics),
    /// its legacies, soul parts and medal, scaled by its hit point and energy coefficients. The
    /// property-change callbacks (the role's fight score) run afterwards.
    /// </summary>
    public static class UserAttrCalculator
    {
        public static void Calc(UserInfo user)
        {
            // A null user returns before any property is touched.
            if (user == null)
            {
                return;
            }
            int heroId = user.GetHeroID();
            int level = user.GetLevel();
            CharacterProperty baseProp = user.GetBaseProperty();
            PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
            // Without a PlayerConfig row, the base property keeps its current values and only the
            // actual property is rebuilt.
            if (playerConfig != null)
            {
                // Both rows are summed into a new object, so the old base is replaced only once
                // the sum is complete.
                CharacterProperty fresh = new CharacterProperty();
                AttrCalculator.AddAttr(fresh, playerConfig.m_AttrData, 0, 1, 1.0f, false);
                PlayerLevelupConfig levelupConfig = PlayerLevelupConfigProvider.Instance.GetPlayerLevelupConfig(heroId);
                if (levelupConfig != null)
                {
                    // The growth row is added with the level, clamped at 0, where the hero row
                    // used 1. Level 20 passes 20, and level -3 passes 0.
                    AttrCalculator.AddAttr(fresh, levelupConfig.m_AttrData, 0, 1, level > 0 ? level : 0, false);
                }
                baseProp.CopyFrom(fresh);
            }

            // Gear is added to a copy, so the base property never carries item bonuses between
            // calls.
            CharacterProperty prop = new CharacterProperty();
            prop.CopyFrom(baseProp);
            EquipmentStateInfo equips = user.GetEquipmentStateInfo();
            // Each equipment index adds its equipment, its magic and every gem slot under it.
            for (int i = 0; i < EquipmentStateInfo.c_EquipmentCapacity; ++i)
            {
                AttrCalculator.AddItem(prop, equips.GetEquipmentData(i), level);
                AttrCalculator.AddItem(prop, equips.GetMagic(i), level);
                for (int slot = 0; slot < GemDataInfo.c_MaxSlotNum; ++slot)
                {
                    AttrCalculator.AddItem(prop, equips.GetGemData(i, slot), level);
                }
            }
            foreach (ItemDataInfo legacy in user.GetLegacyStateInfo().GetAllLegacyData())
            {
                // Locked legacies add nothing even when present.
                if (legacy != null && legacy.IsUnlock)
                {
                    AttrCalculator.AddItem(prop, legacy, level);
                }
            }
            foreach (KeyValuePair<XSoulPart, XSoulPartInfo> pair in user.GetXSoulInfo().GetAllXSoulPartData())
            {
                if (pair.Value != null)
                {
                    AttrCalculator.AddItem(prop, pair.Value.XSoulPartItem, level);
                }
            }
            AttrCalculator.AddItem(prop, user.GetMedalStateInfo().GetMedalData(), level);
            // The coefficients scale the full sum, gear included, and are applied only after every
            // addition.
            AttrCalculator.ApplyCoefficient(user, prop);
            user.GetActualProperty().CopyFrom(prop);
            // Runs only after the actual property has been overwritten, so listeners read the new
            // values.
            user.OnPropertyInfoChanged();
        }
    }
}
