using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class ItemScreenTests
    {
        /// <summary>
        /// From the start against the lobby stand-in: the role entry's bag reaches the bag window (the city's
        /// Entrance-Bag button), the equipment tab lists the role's weapon and armour as cells, a click on the
        /// weapon's cell opens the equipment tip with its name and numbers, and a click on the gems tab's second
        /// cell opens the item tip with that gem's name and level.
        /// </summary>
        [Fact]
        public void BagListsTheRolesItemsAndACellClickOpensItsTip()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                var logs = new List<string>();
                LogSystemOutputDelegation oldOutput = LogSystem.OnOutput;
                LogSystem.OnOutput = (type, msg) => { lock (logs) logs.Add(msg); };
                try
                {
                    GameObject bag = OpenFromCity("Entrance-Bag", "Bag");
                    // the equipment tab: the weapon and the armour, sorted by id
                    List<UIBagItemCell> cells = FilledCells(bag);
                    Assert.Equal(2, cells.Count);
                    UIBagItemCell weapon = cells[0];

                    UICamera.Notify(weapon.gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    Assert.True(bag.transform.Find("LeftTip/EquipTip").gameObject.activeSelf);
                    ItemPropertyInfo info = bag.transform.Find("LeftTip/EquipTip/SpriteBackLeft").GetComponent<ItemPropertyInfo>();
                    Assert.Contains("Bronze Blade", info.lblName.text);
                    Assert.Contains("100", info.lblBaseInfo.text);
                    Assert.Contains("50", info.lblBaseInfo.text);

                    // the gems tab: the ruby and the fine ruby
                    UICamera.Notify(bag.transform.Find("Tabs/Gems").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    cells = FilledCells(bag);
                    Assert.Equal(2, cells.Count);
                    UICamera.Notify(cells[1].gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    ItemProperty tip = bag.transform.Find("LeftTip/ItemTip").GetComponent<ItemProperty>();
                    Assert.True(tip.gameObject.activeSelf);
                    Assert.Contains("Fine Ruby", tip.lblName.text);
                    Assert.Equal("Lv.1", tip.lblLevel.text);
                    lock (logs)
                        Assert.DoesNotContain(logs, l => l.Contains("[Error]") || l.Contains("Exception"));
                }
                finally
                {
                    LogSystem.OnOutput = oldOutput;
                    UIManager.Instance.UnLoadAllWindow();
                }
            });
        }

        /// <summary>
        /// The equipment-develop window (the city's Entrance-EquipDevelop button) selects the worn weapon:
        /// its level-up panel shows the level, the next level's attributes and the part's cost from
        /// ItemAddupCfg.dba; the star tab shows the next star's costs from equipmentupgradestarconfig.
        /// </summary>
        [Fact]
        public void EquipmentDevelopShowsTheWornPiecesNextLevelAndItsCost()
        {
            WithRole(role =>
            {
                role.SetEquip(0, new ItemDataInfo(0) { ItemId = 1001, Level = 3, ItemNum = 1 });
                GameObject window = OpenFromCity("Entrance-EquipDevelop", "EquipmentDevelop");
                UIEquipmentLevelUp levelUp = window.GetComponentInChildren<UIEquipmentLevelUp>();
                Assert.Equal("Lv.3", levelUp.lblItemLevel.text);
                Assert.Equal("Bronze Blade", levelUp.lblItemName.text);
                // part 0 at level 3: 3 x 100
                Assert.Equal("300", levelUp.lblCost.text);
                Assert.NotEqual(string.Empty, levelUp.lblNextLevelProperty.text);
                Assert.NotEqual(levelUp.lblCurLevelProperty.text, levelUp.lblNextLevelProperty.text);
                Assert.Equal("Lv.3", window.transform.Find("Equips/Slot0/Level/Label").GetComponent<UILabel>().text);

                UICamera.Notify(window.transform.Find("Tabs/StarsBtn").gameObject, "OnClick", null);
                EngineLoop.RunFrame(0.02f);
                Assert.True(window.transform.Find("StarsPanel").gameObject.activeSelf);
                Assert.False(levelUp.gameObject.activeSelf);
                // star 0 to 1: one refine stone (60001) and 100 gold (101)
                UICostItemSlot[] costs = window.transform.Find("StarsPanel/CostTable").GetComponentsInChildren<UICostItemSlot>();
                Assert.Equal(2, costs.Length);
                Assert.EndsWith("/1", costs[0].lblItemNum.text);
                Assert.EndsWith("/100", costs[1].lblItemNum.text);
                AssertNoErrors();
            });
        }

        /// <summary>
        /// The batch upgrade (EquipmentDevelop's BatchBtn) of the stand-in's role at level 30 with 100000 coins, its
        /// weapon at level 1: it asks through the confirm dialog; the dialog's cancel sends nothing, its confirm hands 1
        /// to the window's callback, which publishes equipment_upgrade_batch.
        /// </summary>
        [Fact]
        public void BatchUpgradeAsksThroughTheDialogWithTheStandInsCoins()
        {
            int sent = 0;
            object handle = GfxForLogicThread.EventForLogic.Subscribe("equipment_upgrade_batch", "lobby", () => ++sent);
            try
            {
                LobbyTests.StartInCity((server, lobby) =>
                {
                    GameObject window = OpenFromCity("Entrance-EquipDevelop", "EquipmentDevelop");
                    GameObject dialog = UIManager.Instance.GetWindowGoByName("Dialog");
                    SceneWindowTests.Click(window, "BatchBtn");
                    Assert.True(dialog.activeSelf);
                    SceneWindowTests.Click(dialog, "Button2");
                    SceneWindowTests.Click(window, "BatchBtn");
                    SceneWindowTests.Click(dialog, "Button1");
                    LogicForGfxThread.TickLogic();
                    Assert.False(dialog.activeSelf);
                    Assert.Equal(1, sent);
                }, 30, 100000);
            }
            finally
            {
                GfxForLogicThread.EventForLogic.Unsubscribe(handle);
                UIManager.Instance.UnLoadAllWindow();
            }
        }

        /// <summary>
        /// The gem window (the city's Entrance-gemstone button) shows the twelve equipment slots with the
        /// worn weapon selected, its five sockets locked (the unlock levels are in the hidden PlayerConstant table),
        /// and the bag's gems as cells with their counts; a gem's click opens GemsTips with its attribute line and
        /// the inlay button, since the gem fits the weapon's part.
        /// </summary>
        [Fact]
        public void GemsShowsTheSocketsAndTheBagsGems()
        {
            WithWeaponAndRubies(role =>
            {
                role.Items.Add(new ItemDataInfo(0) { ItemGuid = 3, ItemId = 1002, ItemNum = 1 });
                GameObject window = OpenFromCity("Entrance-gemstone", "Gems");
                Assert.True(window.transform.Find("Equips/Slot0/Chose").gameObject.activeSelf);
                foreach (GemsOperationSlot socket in window.GetComponentsInChildren<GemsOperationSlot>())
                {
                    Assert.True(socket.m_lock.activeSelf);
                }
                GemsItem gem = Assert.Single(window.GetComponentsInChildren<GemsItem>());
                Assert.Equal(40001, gem.m_info.ItemId);
                Assert.Equal("3", gem.GetComponentInChildren<UILabel>().text);

                UICamera.Notify(gem.gameObject, "OnClick", null);
                EngineLoop.RunFrame(0.02f);
                GemsTipsPanel tip = UIManager.Instance.GetWindowGoByName("GemsTips").GetComponent<GemsTipsPanel>();
                Assert.True(tip.gameObject.activeSelf);
                Assert.Equal(GemsTipsType.T_Equip, tip.m_tipsType);
                // 40001 adds attack only: one line
                Assert.Equal("Str_Id_3419\n", tip.m_addAbstract.text);
                AssertNoErrors();
            });
        }

        /// <summary>
        /// Synthesis (the city's Entrance-Hecheng button): the gem tab lists the bag's rubies; the cell's
        /// tip puts them into the first synthesis slot, the recipe of Data/data/Config/ItemCombineConfig (three
        /// rubies) enables the buttons, and the preview lists the recipe's result, the fine ruby.
        /// </summary>
        [Fact]
        public void SynthesisShowsARecipeFromTheCombineTable()
        {
            WithRole(role =>
            {
                role.Items.Add(new ItemDataInfo(0) { ItemGuid = 2, ItemId = 40001, ItemNum = 3, IsCanTrade = true });
                role.Items.Add(new ItemDataInfo(0) { ItemGuid = 3, ItemId = 60001, ItemNum = 1, IsCanTrade = true });
                try
                {
                    GameObject window = OpenFromCity("Entrance-Hecheng", "SuperCompound");
                    UICamera.Notify(window.transform.Find("Tabs/03fushi").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    SuperCompoundCell cell = Assert.Single(window.GetComponentsInChildren<SuperCompoundCell>());
                    Assert.Equal(40001, cell.m_info.ItemId);

                    UICamera.Notify(cell.gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    GameObject tip = UIManager.Instance.GetWindowGoByName("ItemProperty");
                    UICamera.Notify(tip.transform.Find("OperationBtn").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    Assert.Equal(40001, window.transform.Find("LeftArea/Cell0").GetComponent<SuperCompoundLeftCell>().m_info.ItemId);
                    Assert.True(window.GetComponent<SuperCompoundPanel>().m_compoundBtn.enabled);

                    UICamera.Notify(window.transform.Find("BtnPreview").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    GameObject preview = UIManager.Instance.GetWindowGoByName("SuperCompoundPre");
                    SuperCompoundPreViewCell result = Assert.Single(preview.GetComponentsInChildren<SuperCompoundPreViewCell>());
                    Assert.Equal(40002, result.m_ic.m_ItemId);
                    AssertNoErrors();
                }
                finally
                {
                    Array.Clear(SuperCompoundLeftArea.m_items, 0, SuperCompoundLeftArea.m_items.Length);
                }
            });
        }

        /// <summary>
        /// The talent-card window (the city's Entrance-TalentCard button) shows the role's equipped card
        /// in its slot and in the info panel, and lists the bag's cards as cells (UI/TalentCard/TalentCardCombinItem),
        /// the red dot on the card whose stack is enough for its compound (ItemCompoundConfig: three make the next
        /// card); a click on the bag card shows it in the info panel.
        /// </summary>
        [Fact]
        public void TalentCardListsTheRolesCards()
        {
            WithRole(role =>
            {
                role.Items.Add(new ItemDataInfo(0) { ItemGuid = 2, ItemId = 20001, ItemNum = 3, Level = 1 });
                role.TalentManager.EquipTalent(EquipSlot.PART_ACCORY1, new ItemDataInfo(0) { ItemGuid = 3, ItemId = 20002, ItemNum = 1, Level = 2 });
                GameObject window = OpenFromCity("Entrance-TalentCard", "TalentCard");
                Assert.Equal(20002, window.transform.Find("Cards/Card1").GetComponent<TalentItem>().m_card.Item.ItemId);
                TalentCardInfoCombin info = window.GetComponentInChildren<TalentCardInfoCombin>();
                Assert.Equal("Gold Card", info.m_name.text);
                TalentCombinItem bagCard = Assert.Single(window.GetComponentsInChildren<TalentCombinItem>());
                Assert.Equal(20001, bagCard.m_cardCombin.m_card.Item.ItemId);
                Assert.True(bagCard.pointing.activeSelf);

                UICamera.Notify(bagCard.gameObject, "OnClick", null);
                EngineLoop.RunFrame(0.02f);
                Assert.Equal("Red Gem", info.m_name.text);
                AssertNoErrors();
            });
        }

        /// <summary>
        /// From the start at level 30: a collection card of the talent-card window dragged through the NGUI stand-in's
        /// touch (as the host's drag) and dropped on nothing sends no equip_talent; dropped on the empty slot Card0 it
        /// goes out, and the lobby stand-in's EquipTalent answer puts the card in the role's slot 0.
        /// </summary>
        [Fact]
        public void ACollectionCardDraggedOntoAnEmptySlotIsEquipped()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                var sent = new List<ulong>();
                object handle = GfxForLogicThread.EventForLogic.Subscribe<ulong>("equip_talent", "lobby", guid => sent.Add(guid));
                try
                {
                    GameObject window = OpenFromCity("Entrance-TalentCard", "TalentCard");
                    GameObject cell = window.GetComponentInChildren<TalentCombinItem>().gameObject;
                    TalentCard card = cell.GetComponent<TalentCombinItem>().m_cardCombin.m_card;
                    DragAndDrop(cell, null);
                    Assert.Empty(sent);

                    DragAndDrop(cell, window.transform.Find("Cards/Card0").gameObject);
                    Assert.Equal(new[] { card.Item.ItemGuid }, sent);
                    TalentManager talents = LobbyClient.Instance.CurrentRole.TalentManager;
                    Assert.True(LobbyTests.Frames(() => talents.GetEquipedTalent(EquipSlot.SLOT_WEAPON) != null, 5000));
                    Assert.Equal(card.Item.ItemId, talents.GetEquipedTalent(EquipSlot.SLOT_WEAPON).Item.ItemId);
                }
                finally
                {
                    GfxForLogicThread.EventForLogic.Unsubscribe(handle);
                    UIManager.Instance.UnLoadAllWindow();
                }
            }, 30);
        }

        /// <summary>
        /// The talent-card window's equipped card (slot Card1) dragged and dropped on nothing sends unequip_talent
        /// for its slot.
        /// </summary>
        [Fact]
        public void AnEquippedCardDroppedOnNothingIsUnequipped()
        {
            WithRole(role =>
            {
                role.TalentManager.EquipTalent(EquipSlot.PART_ACCORY1, new ItemDataInfo(0) { ItemGuid = 3, ItemId = 20002, ItemNum = 1, Level = 2 });
                var sent = new List<EquipSlot>();
                object handle = GfxForLogicThread.EventForLogic.Subscribe<EquipSlot>("unequip_talent", "lobby", slot => sent.Add(slot));
                try
                {
                    GameObject window = OpenFromCity("Entrance-TalentCard", "TalentCard");
                    DragAndDrop(window.transform.Find("Cards/Card1").gameObject, null);
                    Assert.Equal(new[] { EquipSlot.PART_ACCORY1 }, sent);
                }
                finally
                {
                    GfxForLogicThread.EventForLogic.Unsubscribe(handle);
                }
            });
        }

        // The NGUI stand-in's touch as the host's drag sends it: down on the object, moved once the press is held
        // (a drag-and-drop item waits 0.1 s), up over the target (null: nothing); then the logic's tick.
        private static void DragAndDrop(GameObject go, GameObject target)
        {
            UICamera.Press(go);
            for (int i = 0; i < 4; ++i)
            {
                EngineLoop.RunFrame(0.033f);
            }
            UICamera.Drag(new Vector2(40, -60));
            EngineLoop.RunFrame(0.033f);
            UICamera.Release(target);
            LogicForGfxThread.TickLogic();
        }

        /// <summary>
        /// The friend window (the city's Entrance-Friend button) shows its friend tab; the blacklist and
        /// invitation tabs switch their panels and highlights, and the invitation panel lists the inviter rewards
        /// of InviteRewardConfigClient (reward type 2) as UI/Friend/AwardItem cells.
        /// </summary>
        [Fact]
        public void FriendShowsItsTabs()
        {
            WithRole(role =>
            {
                GameObject window = OpenFromCity("Entrance-Friend", "Friend");
                FriendTab tabs = window.GetComponent<FriendTab>();
                Assert.True(tabs.spPaneltArr[0].activeSelf);
                Assert.False(tabs.spPaneltArr[1].activeSelf);
                Assert.False(tabs.spPaneltArr[2].activeSelf);

                UICamera.Notify(window.transform.Find("Tabs/Shield").gameObject, "OnClick", null);
                EngineLoop.RunFrame(0.02f);
                Assert.True(tabs.spPaneltArr[1].activeSelf);
                Assert.False(tabs.spPaneltArr[0].activeSelf);
                Assert.Equal("biao-qian-an-niu2", tabs.spSelectArr[1].spriteName);
                Assert.Equal("biao-qian-an-niu1", tabs.spSelectArr[0].spriteName);

                UICamera.Notify(window.transform.Find("Tabs/Invite").gameObject, "OnClick", null);
                EngineLoop.RunFrame(0.02f);
                Assert.True(tabs.spPaneltArr[2].activeSelf);
                InviteItem[] rewards = tabs.spPaneltArr[2].GetComponentsInChildren<InviteItem>();
                Assert.Equal(new[] { 2, 3, 4 }, Array.ConvertAll(rewards, r => r.m_ConfigID));
                AssertNoErrors();
            });
        }

        /// <summary>
        /// Selling from the bag: the sell window starts at the whole stack, its total is the table's selling
        /// price times the count, the count stays between 1 and the stack, and the sale leaves for the logic
        /// as sell_item with the stack's guid and the count.
        /// </summary>
        [Fact]
        public void BagSellCountStaysWithinTheStackAndTotalsThePrice()
        {
            WithRole(role =>
            {
                role.Items.Add(new ItemDataInfo(0) { ItemGuid = 7, ItemId = 40001, ItemNum = 3 });
                var sold = new List<string>();
                object handle = GfxForLogicThread.EventForLogic.Subscribe<ulong, int>("sell_item", "itembag", (guid, num) => sold.Add(guid + "x" + num));
                try
                {
                    GameObject bag = OpenFromCity("Entrance-Bag", "Bag");
                    UICamera.Notify(bag.transform.Find("Tabs/Gems").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    UICamera.Notify(Assert.Single(FilledCells(bag)).gameObject, "OnClick", null);
                    UICamera.Notify(bag.transform.Find("LeftTip/BtnSell").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    GameObject sell = UIManager.Instance.GetWindowGoByName("BagItemSell");
                    UIBagItemSell panel = sell.GetComponent<UIBagItemSell>();
                    // 40001 sells at 50
                    Assert.Equal("3", panel.lblSellNum.text);
                    Assert.Equal("150", panel.lblTotalMoney.text);
                    foreach (string click in new[] { "BtnSub", "BtnSub", "BtnSub" })
                    {
                        UICamera.Notify(sell.transform.Find(click).gameObject, "OnClick", null);
                    }
                    Assert.Equal("1", panel.lblSellNum.text);
                    Assert.Equal("50", panel.lblTotalMoney.text);
                    foreach (string click in new[] { "BtnPlus", "BtnPlus", "BtnPlus" })
                    {
                        UICamera.Notify(sell.transform.Find(click).gameObject, "OnClick", null);
                    }
                    Assert.Equal("3", panel.lblSellNum.text);
                    UICamera.Notify(sell.transform.Find("BtnSub").gameObject, "OnClick", null);

                    UICamera.Notify(sell.transform.Find("BtnSell").gameObject, "OnClick", null);
                    LogicForGfxThread.TickLogic();
                    Assert.Equal(new[] { "7x2" }, sold);
                    Assert.False(sell.activeSelf);
                    AssertNoErrors();
                }
                finally
                {
                    GfxForLogicThread.EventForLogic.Unsubscribe(handle);
                }
            });
        }

        /// <summary>
        /// A gem goes into the selected socket as an inlay_gem request (gem guid, equipment slot, socket) unless
        /// another socket of that equipment holds a gem of the same group: then the screen tip refuses it and
        /// nothing is sent.
        /// </summary>
        [Fact]
        public void GemInlayIsRefusedWhenAnotherSocketHoldsTheSameGroup()
        {
            WithWeaponAndRubies(role =>
            {
                var sent = new List<string>();
                object handle = GfxForLogicThread.EventForLogic.Subscribe<ulong, int, int>("inlay_gem", "lobby", (guid, equip, socket) => sent.Add(guid + ":" + equip + ":" + socket));
                try
                {
                    GameObject window = OpenFromCity("Entrance-gemstone", "Gems");
                    GameObject gem = window.GetComponentInChildren<GemsItem>().gameObject;
                    UICamera.Notify(gem, "OnClick", null);
                    GameObject tip = UIManager.Instance.GetWindowGoByName("GemsTips");
                    UICamera.Notify(tip.transform.Find("Btn").gameObject, "OnClick", null);
                    LogicForGfxThread.TickLogic();
                    Assert.Equal(new[] { "2:0:0" }, sent);
                    Assert.False(UIManager.Instance.IsWindowVisible("ScreenTip"));

                    // a fine ruby (group 1, as the ruby) in socket 1 of the weapon
                    role.Gems[0].InlayGem(1, new ItemDataInfo(0) { ItemGuid = 3, ItemId = 40002, ItemNum = 1 });
                    UICamera.Notify(gem, "OnClick", null);
                    UICamera.Notify(tip.transform.Find("Btn").gameObject, "OnClick", null);
                    LogicForGfxThread.TickLogic();
                    Assert.Single(sent);
                    Assert.Equal("Str_Id_3461", SceneWindowTests.ScreenTip());
                }
                finally
                {
                    GfxForLogicThread.EventForLogic.Unsubscribe(handle);
                }
            });
        }

        /// <summary>
        /// The gem window closed and opened again still takes the inlay's result: its gem cells show the bag as the
        /// result leaves it.
        /// </summary>
        [Fact]
        public void GemsReopenedStillRefreshOnTheInlayResult()
        {
            WithWeaponAndRubies(role =>
            {
                OpenFromCity("Entrance-gemstone", "Gems");
                UIManager.Instance.HideWindowByName("Gems");
                UIManager.Instance.ShowWindowByName("Gems");
                EngineLoop.RunFrame(0.02f);
                GameObject window = UIManager.Instance.GetWindowGoByName("Gems");
                Assert.Equal("3", window.GetComponentInChildren<GemsItem>().GetComponentInChildren<UILabel>().text);

                role.Items.Find(item => item.ItemGuid == 2).ItemNum = 2;
                GfxForLogicThread.PublishGfxEvent("UpdateInlayGem", "Lobby", GemOperationResult.GORT_INLAYSUCCEED);
                EngineLoop.RunFrame(0.02f);
                Assert.Equal("2", window.GetComponentInChildren<GemsItem>().GetComponentInChildren<UILabel>().text);
                AssertNoErrors();
            });
        }

        /// <summary>
        /// The gem window's slot of the stand-in's worn weapon, after the lobby's unmount of that weapon, holds no item
        /// when the window is opened again.
        /// </summary>
        [Fact]
        public void GemsSlotOfAnUnmountedWeaponIsEmptyWhenReopened()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                try
                {
                    GemsEquipSlot slot = OpenFromCity("Entrance-gemstone", "Gems").transform.Find("Equips/Slot0").GetComponent<GemsEquipSlot>();
                    Assert.NotEqual(0, slot.m_itemID);
                    UIManager.Instance.HideWindowByName("Gems");
                    var answer = new SyleDor.Msg_LC_UnmountEquipmentResult { m_EquipPos = 0, m_Result = (int)GeneralOperationResult.LC_Succeed };
                    Messaging2.MessageRouter.DispatchMessage(LobbyServer.Frame.Pack(JsonMessageID.UnmountEquipmentResult, new LitJson.JsonData(), answer));
                    UIManager.Instance.ShowWindowByName("Gems");
                    EngineLoop.RunFrame(0.02f);
                    Assert.Equal(0, slot.m_itemID);
                    Assert.Equal(0UL, slot.m_itemGuid);
                }
                finally
                {
                    UIManager.Instance.UnLoadAllWindow();
                }
            }, 20);
        }

        private static List<string> s_Logs;

        // From the start into the city with the lobby stand-in's role at level 20 (above every item button's level
        // lock), as the tests' screens need it (the bag and every equipment slot empty), the log taken from then on;
        // then the body.
        private static void WithRole(Action<RoleInfo> body)
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                role.Items.Clear();
                for (int i = 0; i < RoleInfo.c_MaxEquipmentNum; ++i)
                {
                    role.SetEquip(i, new ItemDataInfo(0));
                }
                s_Logs = new List<string>();
                LogSystemOutputDelegation oldOutput = LogSystem.OnOutput;
                LogSystem.OnOutput = (type, msg) => { lock (s_Logs) s_Logs.Add(msg); };
                try
                {
                    body(role);
                }
                finally
                {
                    LogSystem.OnOutput = oldOutput;
                    UIManager.Instance.UnLoadAllWindow();
                }
            }, 20);
        }

        // The weapon worn in slot 0 and three rubies in the bag.
        private static void WithWeaponAndRubies(Action<RoleInfo> body)
        {
            WithRole(role =>
            {
                role.SetEquip(0, new ItemDataInfo(0) { ItemGuid = 1, ItemId = 1001, Level = 1, ItemNum = 1 });
                role.Items.Add(new ItemDataInfo(0) { ItemGuid = 2, ItemId = 40001, ItemNum = 3 });
                body(role);
            });
        }

        // Clicks the city's button and runs a frame; the window it opened.
        internal static GameObject OpenFromCity(string button, string window)
        {
            SceneWindowTests.ClickInCity(button);
            return UIManager.Instance.GetWindowGoByName(window);
        }

        private static void AssertNoErrors()
        {
            lock (s_Logs)
                Assert.DoesNotContain(s_Logs, l => l.Contains("[Error]") || l.Contains("Exception"));
        }

        // The shown bag cells that hold an item, in grid order.
        private static List<UIBagItemCell> FilledCells(GameObject bag)
        {
            List<UIBagItemCell> cells = new List<UIBagItemCell>();
            foreach (UIBagItemCell cell in bag.GetComponentsInChildren<UIBagItemCell>())
            {
                if (cell.gameObject.activeInHierarchy && cell.goItem.activeSelf)
                {
                    cells.Add(cell);
                }
            }
            return cells;
        }

        [Fact]
        public void CompoundBagPutsHigherCombineMarksFirstThenHigherIds()
        {
            HomePath.CurHomePath = TestData.Folder();
            ItemConfigProvider.Instance.LoadForClient();
            GameObject go = new GameObject("SuperCompoundView");
            go.SetActive(false);
            SuperCompoundView view = go.AddComponent<SuperCompoundView>();
            view.numPerLine = 3;
            List<ItemDataInfo> items = new List<ItemDataInfo>();
            foreach (int id in new[] { 101, 10001, 102, 10002 })
            {
                items.Add(new ItemDataInfo(0) { ItemId = id, ItemNum = 1 });
            }

            view.SetBagViewData(items);

            // Data/ItemConfig's CombineMark: 10001 has 2, 10002 and 101 have 1, 102 has 0.
            List<int> order = items.ConvertAll(i => i.ItemId);
            Assert.Equal(new[] { 10001, 10002, 101, 102 }, order);
            Assert.Equal(2, view.m_itemDataList.Count);
            BagVirtualSlotData<ItemDataInfo> last = (BagVirtualSlotData<ItemDataInfo>)view.m_itemDataList[1];
            Assert.Equal(102, last.items[0].ItemId);
            Assert.Null(last.items[1]);
            UnityEngine.Object.DestroyImmediate(go);
        }
    }
}
