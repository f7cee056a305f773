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
