/*
 * Recycling scroll list for equipment entries: at most containNums slot objects live under the
 * grid, each with a NewViewSlot bound to one index of m_itemDataList. SetDataList appends data,
 * and InitItemList sorts it with CompareCard, binds the first slots in order at y = -index *
 * m_height and resets the scroll view. Once all ten slots exist, UpdateImpl checks each frame
 * whether the top or bottom slot has come into view. If so, it moves the slot at the opposite end
 * across and rebinds it to the neighbouring index. RefreshView re-sorts and rebinds the existing
 * slots without moving them.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;


public class NewUIScrollViewForEquip : UIBase
{
    public UIGridForDFM grid;
	
	public UIScrollView m_view;
	
	private List<GameObject> m_itemList = new List<GameObject>();
	
	/// <summary>
	/// Caps how many slot objects are ever created; recycling only runs once that many exist.
	/// </summary>
	private const int containNums = 10;
	
	public List<object> m_itemDataList = new List<object>();
	
	private List<NewViewSlot> m_itemSlots = new List<NewViewSlot>();
	
	private float time = 0;
	/// <summary>
	/// Index of the next pooled slot GetGcObject hands out; ClearItem resets it to zero.
	/// </summary>
	private int m_IdxGcList = 0;
	
	/// <summary>
	/// The panel's starting local y; its current y minus this gives the scroll offset.
	/// </summary>
	public float m_scrollViewInitY = 202f;
	
	public string m_strItemName = string.Empty;
	
	/// <summary>
	/// Vertical spacing between slots; m_viewheight is the visible height used by IsShowLast.
	/// </summary>
	public int m_height = 78;
	
	public int m_viewheight = 444;
	
	protected override void AwakeImpl()
	{
		try
		{
			AddSubscribe();
		}
		catch (System.Exception ex)
		{
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
		}
	}





	protected override void OnDestroyImpl()
	{
		try
		{
			UnSubscribe();
		}
		catch(System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}",ex.Message,ex.StackTrace);
		}
	}
	
	public virtual void AddSubscribe()
	{
		// The returned handle is kept in m_EventList only when it is not null.
		object objRet = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
		if(objRet != null)
		{
			m_EventList.Add(objRet);
		}
	}
	
	protected override void StartImpl()
	{
		try
		{
		}
		catch (System.Exception ex)
		{
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	
	protected override void UpdateImpl()
	{
		try
		{
			if (m_itemList.Count < containNums)
			{
				return;
			}
			
			if (IsShowFirst())
			{
				NewViewSlot viewslot = m_itemList[0].GetComponent<NewViewSlot>(); 
				if (viewslot == null)
				{
					return;
				}
				if(viewslot.GetCurIndex() <= 0)
				{
					return;
				}
				
				// Example: if the top slot shows index 5, the last slot is rebound to 4 and placed
				// 78 units above the top slot.
				int showindex = viewslot.GetCurIndex() - 1;
				if (showindex < 0)
				{
					return;
				}
				
				GameObject temp = m_itemList[containNums-1];
				viewslot = temp.GetComponent<NewViewSlot>(); 
				if (viewslot == null)
				{
					return;
				}
				
				if (showindex < m_itemDataList.Count)
				{
					viewslot.SetCurIndex(showindex);
					viewslot.InitItem(m_itemDataList[showindex]);
				}
				
				temp.transform.localPosition = new Vector3(m_itemList[0].transform.localPosition.x, m_itemList[0].transform.localPosition.y + m_height,m_itemList[0].transform.localPosition.z);
				
				// m_itemList keeps on-screen top-to-bottom order, which IsShowFirst and IsShowLast
				// rely on when reading its ends.
				m_itemList.RemoveAt(containNums-1);
				m_itemList.Insert(0, temp);
			}
			else if (IsShowLast())
			{
				NewViewSlot viewslot = m_itemList[containNums-1].GetComponent<NewViewSlot>();
				if (viewslot == null)
				{
					return;
				}
				// Example: if the bottom slot shows 12, the first slot becomes 13, but only while
				// 13 is still below the data count.
				int showindex = viewslot.GetCurIndex() + 1;
				if(showindex >= m_itemDataList.Count)
				{
					return;
				}
				if (m_itemList.Count == 0)
				{
					return;
				}
				
				GameObject temp = m_itemList[0];
				viewslot = temp.GetComponent<NewViewSlot>();
				if (viewslot == null)
				{
					return;
				}
				if (showindex < m_itemDataList.Count && showindex > 0)
				{
					viewslot.SetCurIndex(showindex);
					viewslot.InitItem(m_itemDataList[showindex]);
				}
				temp.transform.localPosition = new Vector3(m_itemList[containNums-1].transform.localPosition.x, m_itemList[containNums-1].transform.localPosition.y-m_height, m_itemList[containNums-1].transform.localPosition.z);
				
				m_itemList.RemoveAt(0);
				m_itemList.Add(temp);
			}
		}
		catch (System.Exception ex)
		{
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
		}
		
	}
	
	
	private bool IsShowFirst()
	{
		bool isShow = false;
		if (m_itemList.Count <= 0)
		{
			return isShow;
		}
		Vector3 pos = this.gameObject.transform.localPosition;
		// With m_scrollViewInitY 202 and the top slot at y = -390, this holds while the panel's y
		// is below 592.
		if (pos.y - m_scrollViewInitY < - m_itemList[0].transform.localPosition.y)
		{
			isShow = true;
		}
		return isShow;
	}

	private bool IsShowLast()
	{
		bool isShow = false;
		if (m_itemList.Count <= 0)
		{
			return isShow;
		}
		Vector3 pos = this.gameObject.transform.localPosition;
		// The right side is the distance down to the bottom slot's lower edge: a slot at -702 with
		// height 78 gives 780. With a view height of 444, this holds once the scroll offset passes
		// 336.
		if (pos.y - m_scrollViewInitY+m_viewheight > -(m_itemList[containNums-1].transform.localPosition.y - m_height))
		{
			isShow = true;
		}
		return isShow;
	}
	
	public void SetDataList(List<object> list)
	{
		// Appends without clearing, so passing the same list twice duplicates its entries.
		m_itemDataList.AddRange(list);
	}
	
	public void InitItemList()
	{
		
		m_itemDataList.Sort(CompareCard);
		
		InitGridItem(m_itemDataList);
		m_view.ResetPosition();
	}

	private void InitGridItem(List<object> list)
	{
		ClearItem();
		
		// GetGcObject returns null after containNums slots, so only the first ten entries are
		// bound here; the loop stops at i = 11.
		for (int i = 0;i< list.Count;i++)
		{
			if (i > m_itemList.Count)
			{
				break;
			}
			if (list[i] != null)
			{
				AddItem(list[i],i);
			}
		}
	}
	


	private void AddItem(object data,int index)
	{
		GameObject go = null;
		
		go = GetGcObject();
		
		if (go == null)
		{
			return;
		}
		NewViewSlot viewslot = go.GetComponent<NewViewSlot>();
		if (viewslot != null)
		{
			viewslot.SetCurIndex(index);
			viewslot.InitItem(data);
		}
	}
	
	private GameObject GetGcObject()
	{
		GameObject go = null;
		
		//先取得已经创建好的Go
		if (m_IdxGcList >= containNums)
		{
			return go;
		}
		if (m_IdxGcList < m_itemList.Count)
		{
			go = m_itemList[m_IdxGcList];
			
			//初始化显示位置
			go.transform.localPosition = new Vector3(0,-m_IdxGcList*m_height,0);
		}
		else
		{
			// Slots beyond the existing pool are created from the shared resource named
			// m_strItemName as children of the grid.
			go = ResourceSystem.GetSharedResource(m_strItemName) as GameObject;
			go = NGUITools.AddChild(grid.gameObject,go);
			
			//初始化显示位置
			go.transform.localPosition = new Vector3(0,-m_IdxGcList*m_height,0);
			
			//添加到列表
			m_itemList.Add(go);
		}
		
		m_IdxGcList ++;
		
		NGUITools.SetActive(go, true);
		
		// Restores the alpha that ClearItem set to zero.
		go.GetComponent<UIWidget>().alpha = 1;
		
		return go;
	}
	
	/// <summary>
	/// Hides and blanks the slots but keeps them in m_itemList for reuse; the loop stops at the
	/// first null entry.
	/// </summary>
	public void ClearItem()
	{
		if (m_itemList != null)
		{
			for (int i = 0; i < m_itemList.Count; i++)
			{
				if (m_itemList[i] == null)
				{
					break;
				}
				
				NewViewSlot viewslot = m_itemList[i].GetComponent<NewViewSlot>();
				if (viewslot != null)
				{
					viewslot.ClearItem();
				}
				
				NGUITools.SetActive(m_itemList[i], false);
				m_itemList[i].GetComponent<UIWidget>().alpha = 0;
			}
			
			m_IdxGcList = 0;
		}
	}
	
	/// <summary>
	/// The base comparer returns 0 for every pair. Derived classes can override it to set the
	/// order.
	/// </summary>
	public virtual int CompareCard(object data1, object data2)
	{
		return 0;
	}
	
	private void GridSortGod()
	{
		if (grid != null)
		{
			// Repositions only when the grid object also carries a UIGrid component.
			UIGrid ugrid = grid.GetComponent<UIGrid>();
			if (ugrid != null)
			{
				grid.Reposition();
			}
		}
	}
	
	public void RefreshView()
	{
		// With ten entries or fewer, everything fits without recycling, so a full rebuild is used.
		if (m_itemDataList.Count <= containNums)
		{
			InitItemList();
			return;
		}
		
		if(m_itemList.Count <= 0)
		{
			return;
		}
		m_itemDataList.Sort(CompareCard);
		NewViewSlot bottom_viewslot = m_itemList[m_itemList.Count-1].GetComponent<NewViewSlot>();
		int bottom_index = bottom_viewslot.GetCurIndex();
		if(bottom_index >= m_itemDataList.Count)
		{
			// The data shrank below the bottom slot's index, so the slots are rebound upward from
			// the last entry. With 15 entries and 10 slots, the slots show 5 to 14; the count
			// being above containNums keeps these indexes non-negative.
			bottom_index = m_itemDataList.Count - 1;
			int index = 0;
			for (int i = m_itemList.Count-1; i >= 0; i--)
			{
				bottom_viewslot = m_itemList[i].GetComponent<NewViewSlot>();
				bottom_viewslot.SetCurIndex(bottom_index-index);
				bottom_viewslot.InitItem(m_itemDataList[bottom_index-index]);
				index++;
			}
			return;
		}
		else
		{
			for (int i = m_itemList.Count-1; i >= 0; i--)
			{
				bottom_viewslot = m_itemList[i].GetComponent<NewViewSlot>();
				// Otherwise each slot keeps its index and is only rebound to the re-sorted data at
				// that index.
				if (bottom_viewslot.GetCurIndex() < m_itemDataList.Count)
				{
					bottom_viewslot.InitItem(m_itemDataList[bottom_viewslot.GetCurIndex()]);
				}
			}
		}
	}
}
