/*
 * Fills one scroll row: each child slot TalentLevelUpSlot0..3 shows the row item at that index, or
 * none past the end, and takes the matching selection flag.
 */
using System;
using UnityEngine;

public class TalentCardLevelUpCell : NewViewSlot
{
	public override void InitItem(object data)
	{
		BagUIScrollViewData bagUIScrollViewData = data as BagUIScrollViewData;
		for (int i = 0; i < 4; i++)
		{
			Transform transform = base.transform.Find("TalentLevelUpSlot" + i);
			if (null != transform)
			{
				TalentLevelupSlot component = transform.GetComponent<TalentLevelupSlot>();
				if (component != null)
				{
					if (i < bagUIScrollViewData.items.Count)
					{
						component.InitItem(bagUIScrollViewData.items[i]);
					}
					else
					{
						component.InitItem(null);
					}
				}
				component.SelectTheItem(bagUIScrollViewData.m_isSelect[i]);
			}
		}
	}
}
