/*
 * Checks when UISystemTip.CheckEquimpmentLevelUpAndLiftStars raises the equipment-develop tip for
 * the sword worn on part 0, one rule at a time: the level-up cost, the strengthen cost and the
 * next star's cost. Each test writes a small tab-separated config to its own temp file, loads it
 * into the matching provider and wears the sword through WearSword. It then changes money, item
 * stacks or the sword's levels and reads the tip through TipAfterCheck. The providers, the item
 * config row and LobbyClient.Instance.CurrentRole are shared, so every test restores them in its
 * finally block.
 */
using System;
using System.IO;
using MitaTec;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// The equipment rules of DFMUtils, as the city's equipment-develop tip
    /// (UISystemTip.CheckEquimpmentLevelUpAndLiftStars) uses them for the worn equipment.
    /// </summary>
    [Collection("Engine")]
    public class RuleTests
    {
        /// <summary>
        /// Returns the last show flag published for the EquipmentDevelop tip during the check, or
        /// null when none was published; events for other tip types are ignored.
        /// </summary>
        private static bool? TipAfterCheck()
        {
            bool? shown = null;
            // The handler is subscribed just before the check and unsubscribed in the finally
            // block, so it neither catches later tests' events nor stays subscribed when the check
            // throws.
            object handle = LogicForGfxThread.EventForGfx.Subscribe<SystemNewTipType, bool>("ge_systemnewtip_state_change", "ui",
                (type, show) => { if (SystemNewTipType.EquipmentDevelop == type) shown = show; });
            try
            {
                UISystemTip.CheckEquimpmentLevelUpAndLiftStars(false);
            }
            finally
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(handle);
            }
            return shown;
        }

        private static ItemDataInfo WearSword(RoleInfo role, int level, int strengthLevel)
        {
            HomePath.CurHomePath = TestData.Folder();
            ItemConfigProvider.Instance.LoadForClient();
            ItemDataInfo sword = new ItemDataInfo(0) { ItemId = 10001, Level = level, StrengthLevel = strengthLevel };
            role.SetEquip(0, sword);   // Data/ItemConfig: 10001 is worn on part 0, no stars
            LobbyClient.Instance.CurrentRole = role;
            return sword;
        }

        [Fact]
        public void LevelUpTipNeedsAnEquipBelowTheRoleLevelAndThePartsCost()
        {
            // A fresh name per run keeps runs side by side, or files left behind, from reading
            // each other's rows.
            string file = Path.Combine(Path.GetTempPath(), "w4-ItemAddupCfg-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // Rows by equipment level; part 0 costs 500 at level 4, 600 at level 5.
                File.WriteAllText(file, "m_Id\tm_Level\tm_WearPart_0\tm_WearPart_1\n4\t4\t500\t900\n5\t5\t600\t900\n");
                ItemLevelupConfigProvider.Instance.Clear();
                ItemLevelupConfigProvider.Instance.Load(file);
                RoleInfo role = new RoleInfo();
                role.Level = 5;
                role.Money = 500;
                // The sword's level 4 is below role level 5, and money of 500 equals part 0's
                // level-4 cost, so the tip shows; at 499 the role is one short and the tip hides.
                ItemDataInfo sword = WearSword(role, 4, 0);
                Assert.True(TipAfterCheck());

                role.Money = 499;
                Assert.False(TipAfterCheck());

                // An equipment level equal to the role level blocks it, whatever the money.
                role.Money = 100000;
                sword.Level = 5;
                Assert.False(TipAfterCheck());
            }
            finally
            {
                ItemLevelupConfigProvider.Instance.Clear();
                LobbyClient.Instance.CurrentRole = null;
                File.Delete(file);
            }
        }

        [Fact]
        public void StrengthenTipCountsEveryStackOfTheCostItemAndEndsAtTheTopLevel()
        {
            string file = Path.Combine(Path.GetTempPath(), "w4-EquipmentGridEnhance-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // Strength level 0 of part 0 costs 3 of item 101; level 1 is the top (no next level).
                File.WriteAllText(file, "Id\tQHLv\tWearParts\tCostItemID_1\tCostNum_1\tNextLevel\n1\t0\t0\t101\t3\t1\n2\t1\t0\t101\t1\t0\n");
                EquipmentGridEnhanceConfigProvider.Instance.Clear();
                EquipmentGridEnhanceConfigProvider.Instance.Load(file);
                RoleInfo role = new RoleInfo();
                role.Level = 5;
                // The sword's level 5 equals the role's, which already blocks the level-up rule,
                // so only the strengthen rule decides here; a stack of 2 of item 101 is below the
                // cost of 3.
                ItemDataInfo sword = WearSword(role, 5, 0);
                role.Items.Add(new ItemDataInfo(0) { ItemId = 101, ItemNum = 2 });
                Assert.False(TipAfterCheck());

                // A second stack of 1 makes 2 + 1 = 3, which meets the cost only because stacks
                // are summed.
                role.Items.Add(new ItemDataInfo(0) { ItemId = 101, ItemNum = 1 });
                Assert.True(TipAfterCheck());

                // Level 1's row has NextLevel 0, so there is no level left to strengthen to.
                sword.StrengthLevel = 1;
                Assert.False(TipAfterCheck());
            }
            finally
            {
                EquipmentGridEnhanceConfigProvider.Instance.Clear();
                LobbyClient.Instance.CurrentRole = null;
                File.Delete(file);
            }
        }

        [Fact]
        public void StarTipNeedsTheNextStarsCostsAndEndsAtTheItemsStarMax()
        {
            string file = Path.Combine(Path.GetTempPath(), "w4-UpgradeStar-" + Guid.NewGuid().ToString("N") + ".txt");
            RoleInfo role = new RoleInfo();
            WearSword(role, 5, 0);
            // The row is fetched before the try so the finally block can reset it; the edits below
            // change what the provider hands out, and they would otherwise stay for later tests.
            ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(10001);
            try
            {
                // A maximum of one star, and star kind 7, which matches collinkid in the rows
                // below.
                config.m_StarLevelMax = 1;
                config.m_UpgradeStar = 7;
                // Stars 1 and 2 of part 0, star kind 7: 2 of equipment 10002 (summed over stacks) and 1 of item 101.
                File.WriteAllText(file, "id\tcolqh\tcolwearparts\tcollinkid\tcolcostid1\tcolcostnum1\tcolcostid2\tcolcostnum2\n1\t1\t0\t7\t10002\t2\t101\t1\n2\t2\t0\t7\t10002\t2\t101\t1\n");
                EquipmentUpgradeStarConfigProvider.Instance.Clear();
                EquipmentUpgradeStarConfigProvider.Instance.Load(file);
                role.Level = 5;
                role.Items.Add(new ItemDataInfo(0) { ItemId = 10002, ItemNum = 1 });
                role.Items.Add(new ItemDataInfo(0) { ItemId = 101, ItemNum = 1 });
                // One 10002 against the two that star 1 needs keeps the tip off, even though item
                // 101 is covered.
                Assert.False(TipAfterCheck());

                role.Items.Add(new ItemDataInfo(0) { ItemId = 10002, ItemNum = 1 });
                Assert.True(TipAfterCheck());

                // Star 1 reaches m_StarLevelMax of 1, so no next star is offered, although the
                // role holds star 2's costs.
                role.Equips[0].EnhanceStarLevel = 1;
                Assert.False(TipAfterCheck());
            }
            finally
            {
                config.m_StarLevelMax = 0;
                config.m_UpgradeStar = 0;
                // Clear leaves the lookup index; a load of no rows empties it.
                File.WriteAllText(file, "id\n");
                EquipmentUpgradeStarConfigProvider.Instance.Clear();
                EquipmentUpgradeStarConfigProvider.Instance.Load(file);
                LobbyClient.Instance.CurrentRole = null;
                File.Delete(file);
            }
        }
    }
}
