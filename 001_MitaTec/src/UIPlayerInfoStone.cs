/*
 * Builds one stone cell per equipped item that has at least one gem inserted, as children of a
 * grid. Each equip's m_WearParts selects its entry in gems, so gems must be indexed by wear part.
 * Each cell is created from prefabStoneCell and given the equip and its slot array, and the grid
 * is then asked to lay them out again.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UIPlayerInfoStone : UIBase
{
    public GameObject prefabStoneCell;
    public UIGrid grid;

    internal void Init(List<ItemDataInfo> equips, GemDataInfo[] gems)
    {
        if (prefabStoneCell == null || grid == null || equips == null)
        {
            return;
        }

        for (int i = 0; i < equips.Count; i++)
        {
            if(null == equips[i])
            {
                continue;
            }

            if(null == equips[i].ItemConfig)
            {
                continue;
            }

            int index = equips[i].ItemConfig.m_WearParts;

            if (null != gems[index] && null != gems[index].Slots)
            {
                bool isValid = false;
                for (int j = 0; j < gems[index].Slots.Length; j++)
                {
                    if (gems[index].Slots[j].ItemId > 0)
                    {
                        isValid = true;
                    }
                }
                // An equip whose slots all have ItemId 0 or less gets no cell.
                if (isValid)
                {
                    GameObject obj = NGUITools.AddChild(grid.gameObject, prefabStoneCell);
                    if (obj != null)
                    {
                        UIPlayerInfoStoneCell scrip = obj.GetComponent<UIPlayerInfoStoneCell>();
                        if (scrip != null)
                        {
							scrip.Init(equips[i], gems[index].Slots);
                        }
                    }
                }
            }
        }

		// Requests a grid layout on its next update so the newly added cells are arranged.
		grid.repositionNow = true;
    }
}
