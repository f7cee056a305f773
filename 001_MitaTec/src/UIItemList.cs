/*
 * Keeps a reusable pool of item GameObjects under a container. Items are created from a prefab
 * only when an index past the end of the pool is requested, and surplus items are hidden rather
 * than destroyed. Items are fetched by index with TryGetGameObject, extra ones are hidden with
 * HideTheOtherItem or DeleteItem, and Reposion asks the container's UIGrid to lay them out again.
 * The grid reference is cached on start and looked up again later if it is still missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UIItemList : UIBase
{

    /// <summary>
    /// 预设
    /// </summary>
    public GameObject goItemPrefab;
    /// <summary>
    /// item容器
    /// </summary>
    public GameObject goItemContainer;
    /// <summary>
    /// 表示item排列顺序
    /// </summary>
    private UIGrid m_UiGrid;

    /// <summary>
    /// Items are kept in creation order. This class only appends to the list, so each index stays
    /// tied to the same object.
    /// </summary>
    protected List<GameObject> items = new List<GameObject>();

    protected override void StartImpl()
    {
        try
        {
            if (goItemContainer != null)
            {
                m_UiGrid = goItemContainer.GetComponent<UIGrid>();
            }
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }
    /// <summary>
    /// 更新
    /// </summary>
    protected override void UpdateImpl()
    {

    }
    /// <summary>
    /// 获取Item,如果没有就添加
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public GameObject TryGetGameObject(int index)
    {
        // A new item is always appended at the end, not at the requested index. For example,
        // asking for index 5 with 2 pooled items creates one item, stores it at position 2 and
        // returns it.
        if (items.Count > index)
        {
            return items[index];
        }
        GameObject itemChild = AddItem();
        // A null result from an unassigned container or prefab is not stored, so the pool size
        // stays the same.
        if (itemChild != null)
        {
            items.Add(itemChild);
        }
        return itemChild;
    }
    /// <summary>
    /// 获取Item,如果没有就用指定预设添加
    /// </summary>
    /// <param name="index"></param>
    /// <param name="prefabItem"></param>
    /// <returns></returns>
    public GameObject TryGetGameObject(int index, GameObject prefabItem)
    {
        if (items.Count > index)
        {
            // Unlike the one-argument overload, this one reactivates a pooled item that was hidden
            // by HideTheOtherItem or DeleteItem. For an existing item, prefabItem is ignored.
            if (items[index] != null && !NGUITools.GetActive(items[index]))
            {
                NGUITools.SetActive(items[index], true);
            }
            return items[index];
        }
        GameObject itemChild = AddItem(prefabItem);
        if (itemChild != null)
        {
            items.Add(itemChild);
        }
        return itemChild;
    }
    /// <summary>
    /// Adds the item.
    /// </summary>
    /// <returns></returns>
    private GameObject AddItem()
    {

        if (goItemContainer != null && goItemPrefab != null)
        {
            return NGUITools.AddChild(goItemContainer, goItemPrefab);
        }
        return null;
    }

    /// <summary>
    /// Adds the item from the given prefab.
    /// </summary>
    /// <returns></returns>
    private GameObject AddItem(GameObject itemPrefab)
    {
        if (goItemContainer != null && itemPrefab != null)
        {
            return NGUITools.AddChild(goItemContainer, itemPrefab);
        }
        return null;
    }

    /// <summary>
    /// 重新排序
    /// </summary>
    public void Reposion()
    {
        // Retries the lookup in case Reposion runs before StartImpl has cached the grid.
        // goItemContainer must be assigned by this point.
        if (m_UiGrid == null)
        {
            m_UiGrid = goItemContainer.GetComponent<UIGrid>();
        }
        if (m_UiGrid != null)
        {
            m_UiGrid.Reposition();
        }
    }

    protected override void OnEnableImpl()
    {
        Reposion();
    }

    /// <summary>
    /// 隐藏从start开始的item
    /// </summary>
    public void HideTheOtherItem(int start)
    {
        // A start at or beyond items.Count hides nothing.
        for (int i = start; i < items.Count; i++)
        {
            if (items[i] != null)
            {
                NGUITools.SetActive(items[i], false);
            }
        }
    }

    /// <summary>
    /// 隐藏指定item并重新排序
    /// </summary>
    public void DeleteItem(int index)
    {
        // The hidden item keeps its slot, so a later prefab-based TryGetGameObject for that index
        // reactivates it. An out-of-range index only triggers the re-layout.
        if (items.Count > index && items[index] != null)
        {
            NGUITools.SetActive(items[index].gameObject, false);
        }
        Reposion();
    }
}
