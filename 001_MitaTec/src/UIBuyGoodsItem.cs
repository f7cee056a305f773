/*
 * Goods row for the buy list; all of its behavior comes from UISaleBuyGoodsItem.
 */
#region 命名空间


using UnityEngine;
using MitaTec;

#endregion

public class UIBuyGoodsItem : UISaleBuyGoodsItem
{
}
