/*
 * Unit checks of the game model: an npc's hit points and death, a talent that raises the rage cap
 * only while equipped, item stacking in a role's bag, and a talent card's attribute values that
 * follow the card's level and survive a copy. The last two tests point HomePath at the test data
 * and load the item, player, level-up and attribute-score tables before they build a role. They
 * then compare the fight score and the hit points with and without a sword.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace MitaTec.Tests
{
    public class ModelTests
    {
        [Fact]
        public void NpcTakingDamageDiesAtZeroHitPoints()
        {
            NpcInfo npc = new NpcInfo(7);
            npc.GetActualProperty().SetHpMax(Operate_Type.OT_Absolute, 100);
            npc.SetHp(Operate_Type.OT_Absolute, 100);

            // 100 - 60 leaves 40, so the npc is still alive; the second hit takes it to -20, which
            // IsDead reports as dead.
            npc.SetHp(Operate_Type.OT_Relative, -60);
            Assert.False(npc.IsDead());
            Assert.Equal(40, npc.Hp);

            npc.SetHp(Operate_Type.OT_Relative, -60);
            Assert.True(npc.IsDead());
        }

        [Fact]
        public void DoubleRageTalentDoublesTheRageCapOfItsOwner()
        {
            UserInfo user = new UserInfo(1);
            user.GetActualProperty().SetRageMax(Operate_Type.OT_Absolute, 100);
            TalentManager talents = new TalentManager();
            TalentCard card = talents.EquipTalent(EquipSlot.SLOT_WEAPON, new ItemDataInfo(0) { ItemId = 1, Level = 1 });
            card.AddAttribute(new DoubleRage());
            user.TalentManager = talents;

            // The attribute is looked up by id through the manager the user now holds, which is
            // the same manager the card was added to.
            TalentAttribute attr = user.TalentManager.GetTalentAttribute(AttributeId.kDoubleRage);
            attr.Equip(user);
            // 150 is above the base cap of 100, so it is kept as set only because the equipped
            // talent has raised the cap.
            user.SetRage(Operate_Type.OT_Absolute, 150);
            Assert.Equal(150, user.Rage);

            attr.Unequip(user);
            // Unequipping puts the actual cap back to its base of 100.
            Assert.Equal(100, user.GetActualProperty().RageMax);
        }

        [Fact]
        public void BagStacksByGuidAndDropsAnEmptiedStack()
        {
            RoleInfo role = new RoleInfo();
            role.PileItemData(new ItemDataInfo(0) { ItemGuid = 11, ItemId = 500, ItemNum = 3 });
            // This has the same guid, 11, as the first pile, so the 2 join the existing 3 in one
            // entry of 5 instead of making a second entry.
            role.PileItemData(new ItemDataInfo(0) { ItemGuid = 11, ItemId = 500, ItemNum = 2 });
            Assert.Single(role.Items);
            Assert.Equal(5, role.GetItemData(500, 0).ItemNum);

            // Taking all 5 from guid 11 empties the stack, so the stack leaves the bag and the bag
            // again has room for the full c_MaxItemNum.
            role.DepartItemData(11UL, 5);
            Assert.Null(role.GetItemData(11UL));
            Assert.True(role.IsItemBagEnough(RoleInfo.c_MaxItemNum));
        }

        [Fact]
        public void TalentCardReadsItsAttributeFromTheTableRowAndGrowsWithTheCardLevel()
        {
            ItemAttributeConfig row = new ItemAttributeConfig();
            row.AttributeId = (int)AttributeId.kAddAttackDamageRate;
            // Each parameter at card level L is its ParamValues entry plus its LevelAddValues
            // entry times (L - 1). At level 3 the damage is 0.1 + 0.05*2 = 0.2 and the trigger is
            // 0.2 + 0.02*2 = 0.24, as the assertions check.
            row.ParamValues = new List<string> { "0.1", "0.2" };
            row.LevelAddValues = new List<string> { "0.05", "0.02" };
            TalentManager talents = new TalentManager();
            TalentCard card = talents.EquipTalent(EquipSlot.PART_ACCORY1, new ItemDataInfo(0) { ItemId = 2, Level = 3 });

            card.AddAttribute(row);

            AddAttackDamageRate attr = talents.GetTalentAttribute(AttributeId.kAddAttackDamageRate) as AddAttackDamageRate;
            Assert.NotNull(attr);
            Assert.Equal(0.2f, attr.DamageRate, 4);
            Assert.Equal(0.24f, attr.TriggerRate, 4);

            // The copy is taken before the level change. It keeps 0.2, while the card's own
            // attribute drops to 0.1 (0.1 + 0.05*0) once the card is at level 1, so Copy gives
            // separate attribute objects.
            TalentManager fight = talents.Copy();
            card.SetItemExperience(1, 0);
            AddAttackDamageRate fightAttr = fight.GetTalentAttribute(AttributeId.kAddAttackDamageRate) as AddAttackDamageRate;
            Assert.NotSame(attr, fightAttr);
            Assert.Equal(0.2f, fightAttr.DamageRate, 4);
            Assert.Equal(0.1f, attr.DamageRate, 4);
        }

        [Fact]
        public void WearingASwordFromDataRaisesTheFightScoreByItsScoredStats()
        {
            HomePath.CurHomePath = TestData.Folder();
            ItemConfigProvider.Instance.LoadForClient();
            PlayerConfigProvider.Instance.LoadForClient();
            PlayerLevelupConfigProvider.Instance.LoadForClient();
            // The attribute-score table of Data/: 1 point for each point of an attribute.
            AttributeScoreConfigProvider.Instance.LoadForClient();

            RoleInfo role = new RoleInfo();
            role.HeroId = 1;
            role.Level = 1;
            int bare = FightScoreCalcUtility.Instance.CalcFightScore(role);
            ItemDataInfo sword = new ItemDataInfo(0) { ItemGuid = 1, ItemId = 10001, Level = 1 };
            role.SetEquip(sword.ItemConfig.m_WearParts, sword);
            int armed = FightScoreCalcUtility.Instance.CalcFightScore(role);

            Assert.True(bare > 0);
            // The 150 equals the hit-point gain from the same sword in the next test (1410 -
            // 1260).
            Assert.Equal(150 + 25, armed - bare);
        }

        [Fact]
        public void FightingHeroFromDataGetsTheSwordsHitPointsAndItsRolesScoreFollows()
        {
            HomePath.CurHomePath = TestData.Folder();
            ItemConfigProvider.Instance.LoadForClient();
            PlayerConfigProvider.Instance.LoadForClient();
            PlayerLevelupConfigProvider.Instance.LoadForClient();
            AttributeScoreConfigProvider.Instance.LoadForClient();
            RoleInfo role = new RoleInfo();
            role.HeroId = 1;
            role.Level = 1;
            UserInfo user = new UserInfo(1);
            user.SetHeroID(1);
            user.SetLevel(1);
            // With the role's callback registered, the attribute recalculation updates
            // role.FightingScore, and the last assertion compares that value with a freshly
            // computed score.
            user.AddPropertyInfoChangeCB(role.FightingScoreChangeCB);

            UserAttrCalculator.Calc(user);
            int bareHp = user.GetActualProperty().HpMax;
            ItemDataInfo sword = new ItemDataInfo(0) { ItemGuid = 1, ItemId = 10001, Level = 1 };
            // The sword goes into the user's equipment state, which changes the calculated HpMax,
            // and onto the role, which the fight score is computed from.
            user.GetEquipmentStateInfo().SetEquipmentData(sword.ItemConfig.m_WearParts, sword, true);
            role.SetEquip(sword.ItemConfig.m_WearParts, sword);
            UserAttrCalculator.Calc(user);

            Assert.Equal(1260, bareHp);
            Assert.Equal(1410, user.GetActualProperty().HpMax);
            Assert.True(role.FightingScore > 0);
            Assert.Equal(FightScoreCalcUtility.Instance.CalcFightScore(role), role.FightingScore);
        }
    }
}
