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
        /// From the start against the lobby stand-in: the role entry's bag reaches the bag window (opened as the
        /// city's Entrance-Bag does), the equipment tab lists the role's weapon and armour as cells, a click on
        /// the weapon's cell opens the equipment tip with its name and numbers, and the gems tab's cell opens
        /// the item tip with the gem's name and count.
        /// </summary>
        [Fact]
        public void BagListsTheRolesItemsAndACellClickOpensItsTip()
        {
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                var logs = new List<string>();
                LogSystemOutputDelegation oldOutput = LogSystem.OnOutput;
                LogSystem.OnOutput = (type, msg) => { lock (logs) logs.Add(msg); };
                try
                {
                    UIManager.Instance.ShowWindowByName("Bag");
                    EngineLoop.RunFrame(0.02f);
                    GameObject bag = UIManager.Instance.GetWindowGoByName("Bag");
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

                    UICamera.Notify(bag.transform.Find("Tabs/Gems").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    UICamera.Notify(Assert.Single(FilledCells(bag)).gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    ItemProperty tip = bag.transform.Find("LeftTip/ItemTip").GetComponent<ItemProperty>();
                    Assert.True(tip.gameObject.activeSelf);
                    Assert.Contains("Ruby", tip.lblName.text);
                    Assert.Equal("3", tip.goIcon.GetComponentInChildren<UILabel>().text);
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
