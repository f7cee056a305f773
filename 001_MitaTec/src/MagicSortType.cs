/*
 * Sort orders for magic lists, numbered from 1 rather than 0.
 */
using UnityEngine;


public enum MagicSortType : int
{
	Sort_Guid = 1,			// 默认排序
	Sort_PropertyRank = 2,	// 按属性排序
}
