/*
 * Refreshes one item slot. It shows star children named lv0 to lv4, the level and strength labels,
 * and a refine mark sprite chosen from the refine state of the item's wear part.
 */
using UnityEngine;
using MitaTec;

public class ItemSlotInfo : UIBase
{
	public Transform tfStars = null;
	public UILabel lblLv;
	public UILabel lblStrengthLv;
	public GameObject goMark;
	internal void UpdateView(int starLv, int lv,int strengthLv,int itemId)
	{
		if (tfStars != null)
		{
			NGUITools.SetActive(tfStars.gameObject, true);
			// Star i is shown when i is below starLv: starLv 3 lights lv0 to lv2, and any value of
			// 5 or more lights all five.
			for (int i = 0; i < 5; i++)
			{
				Transform star = tfStars.Find("lv" + i);
				if (star != null)
				{
					NGUITools.SetActive(star.gameObject, i < starLv);
				}
			}
		}
		if (lblLv != null)
		{
			NGUITools.SetActive(lblLv.gameObject, true);
			lblLv.text = "Lv."+lv.ToString();
		}
		if (lblStrengthLv != null)
		{
			NGUITools.SetActive(lblStrengthLv.gameObject, true);
			if (strengthLv > 0)
			{
				lblStrengthLv.text = "+" + strengthLv.ToString();

			}
			else
			{
				lblStrengthLv.text = string.Empty; ;
			}
			
		}

		ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
		if (config != null && goMark != null)
		{
            bool hasMark = false;
            // The refine state comes from the wear part, not from this particular item.
            RefineInfo refine = UIRefineHelper.GetRefineInfoByWearPart(config.m_WearParts);
            if (refine != null && refine.Level > 0)
            {
                RefineEquipConfig rConfig = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(config.m_WearParts * 10 + refine.Level);
                if (rConfig != null)
                {
					RefineBaseConfig bConfig = RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refine.Level);
                    if (bConfig != null)
                    {
                        // Unlike the tooltip, the mark here needs both the equip config and the
                        // base config.
                        hasMark = true;
                        UISprite sp = goMark.GetComponent<UISprite>();
                        if(sp != null)
                        {
                            sp.spriteName = bConfig.m_Icon;
                        }
						
                    }
                }
            }
			NGUITools.SetActive(goMark, hasMark);
		}
	}
}
