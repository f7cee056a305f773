/*
 * Fills the labels, sprites and divider lines of an item tooltip from values the caller has
 * already worked out. UpdateTop writes the header: the wear requirement, level, fight score,
 * tradeable state and refine mark. The other Update methods each set one text section and show its
 * divider line only when that section has text. UpdateStarInfo and UpdateSuitInfo also re-anchor
 * the next label, chaining the sections in the order add info, star info, suit info, describe.
 * Call UpdateStarInfo before UpdateSuitInfo, because the suit step reads the hasStarInfo flag that
 * the star step sets.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;


public class ItemPropertyInfo : UIBase
{
	
	public UILabel lblName; 	
	public UILabel lblLv; 	
	public UILabel lblLimit; 
	public UILabel lblFight; 
	public UILabel lblPosition;
	public UILabel lblTradeable; 	
	public UILabel lblChangeInfo;

	
	public UILabel lblBaseInfo; 
	public UILabel lblAddInfo;  
	
	
	public UILabel lblStarInfo; 
	
	
	public UILabel lblSuitInfo;
	
	
	public UILabel lblDescribe; 
	
	
	public UISprite spMark;
	public UISprite spLock;
	
	
	public GameObject goLineStar;
	public GameObject goLineSuit;
	public GameObject goLineDescribe;
	public GameObject goLineChange;

	public GameObject goCloseBtn;

    public List<GameObject> starList = new List<GameObject>();

    public List<GameObject> iconStarList = new List<GameObject>();

	protected override void StartImpl()
	{
	}
	
	/// <summary>
	/// When refine is null and itemInfo is not, the refine state is looked up by the item's wear
	/// part rather than taken from the item.
	/// </summary>
	internal void UpdateTop(ItemDataInfo itemInfo, ItemConfig itemConfig, int roleLv, int itemLv, 
		float fs, int strengthLv, bool isTradeable,RefineInfo refine)
	{
		
		if (itemConfig != null)
		{
			if (lblLimit != null)
			{
				string wearLv =  Dict.Format("StrDictionary_String_46", new object[] { itemConfig.m_WearLevel });
				string prof = string.Empty;
				if (itemConfig.m_Profession != 0)
				{
					PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(itemConfig.m_Profession);
					if (config != null)
					{
						prof = Dict.Get(config.m_Name);
					}
				}
				RoleInfo role = LobbyClient.Instance.CurrentRole;
				// Red marks a level the role has not reached: roleLv 30 against m_WearLevel 40
				// gives red, and 40 or more gives the orange colour.
				if (roleLv < itemConfig.m_WearLevel)
				{
					wearLv = "[ff0000]" + wearLv + "[-]";
				}
				else
				{
					wearLv = "[e79803]" + wearLv + "[-]";
				}
				
				// Profession 0 means no class limit; prof then stays empty and only carries the
				// orange tags.
				if (itemConfig.m_Profession != 0 && role.HeroId != itemConfig.m_Profession)
				{
					prof = "[ff0000]" + prof + "[-]";
				}
				else
				{
					prof = "[e79803]" + prof + "[-]";
				}
				
				lblLimit.text = prof + wearLv;
			}
			
			
			DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Equip_Property, gameObject, itemConfig.m_ItemId);
			if (lblName != null && strengthLv > 0)
			{
				// Appends to the label's current text instead of replacing it.
				lblName.text += "+" + strengthLv;
			}
			
			if (lblPosition != null)
			{
				lblPosition.text = Dict.Get(itemConfig.m_ItemType);
			}
			if (lblDescribe != null)
			{
				lblDescribe.text = Dict.Get(itemConfig.m_Description);
			}
			if (goLineDescribe != null)
			{
				NGUITools.SetActive(goLineDescribe, !string.IsNullOrEmpty(itemConfig.m_Description));
			}
			if (spMark != null)
			{
				bool  hasMark = false;
				if(refine == null && itemInfo != null)
				{
					refine = UIRefineHelper.GetRefineInfoByWearPart(itemConfig.m_WearParts);
				}
				if (refine != null && refine.Level > 0)
				{
					// The key is wear part times 10 plus refine level, so wear part 3 at level 5
					// gives 35; keys for one part stay distinct only while levels stay below 10.
					RefineEquipConfig rConfig = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(itemConfig.m_WearParts * 10 + refine.Level);
					if (rConfig != null)
					{
						// The mark shows once the equip config exists, even when no base config
						// supplies a new sprite name.
						hasMark = true;
						RefineBaseConfig bConfig = RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refine.Level);
						if (bConfig != null)
						{
							spMark.spriteName = bConfig.m_Icon;
						}
					}
				}
				NGUITools.SetActive(spMark.gameObject, hasMark);
			}
		}

		if(lblLv != null)
		{
			lblLv.text = "Lv." + itemLv;
		}
		
		if (lblFight != null)
		{
			// A score of zero or less hides the label; otherwise it is truncated, so 1234.7 shows
			// as "  1234".
			if(fs <= 0)
			{
				NGUITools.SetActive(lblFight.gameObject,false);
			}
			else
			{
				NGUITools.SetActive(lblFight.gameObject,true);
				lblFight.text = Dict.Format("StrDictionary_String_52",new object[]{"  "+(int)fs});
			}
		}
		if (lblTradeable != null)
		{
			lblTradeable.text = isTradeable ? Dict.Get("SaleBuy_27") : Dict.Get("SaleBuy_26");
		}
		if (spLock != null)
		{
			// The lock sprite is the inverse of tradeable.
			NGUITools.SetActive(spLock.gameObject, !isTradeable);
		}
	}
	
	
	internal void UpdateBaseInfo(string baseinfo)
	{
		if (lblBaseInfo != null)
		{
			lblBaseInfo.text = baseinfo;
			
		}
	}
	
	
	
	internal void UpdateAddInfo(string addInfo)
	{
		if (lblAddInfo != null)
		{
			lblAddInfo.text = addInfo;
			
		}
	}
	
	
	
	/// <summary>
	/// Each inner list counts as one star. For example, [[a],[b,c]] builds
	/// "heading\nbase[10ee02]a\nb\nc[-]" and lights starList[0] and [1].
	/// </summary>
	internal void UpdateStarInfo(string baseinfo, List<List<string>> infoList )
	{
		if (lblStarInfo != null)
		{
			UIAnchor descAnchor =lblSuitInfo.transform.GetComponent<UIAnchor>();
			if (infoList == null || infoList.Count <= 0)
			{
				hasStarInfo = false;
				
				// With no stars, the suit label is anchored straight under the add info label.
				descAnchor.container = lblAddInfo.gameObject;
				
				lblStarInfo.text = string.Empty;

				for (int i = 0; i < starList.Count; i++)
				{
					NGUITools.SetActive(starList[i], false);
				}

                for (int i = 0;i < iconStarList.Count;i ++)
                {
                    NGUITools.SetActive(iconStarList[i], false);
                }
			}
			else
			{
				hasStarInfo = true;
				
				descAnchor.container = lblStarInfo.gameObject;
				
				string txtInfo = Dict.Get("StrDictionary_String_339") + "\n" + baseinfo + "[10ee02]"; 
				for (int i = 0; i < infoList.Count; i++)
				{
					for (int j = 0; j < infoList[i].Count; j++)
					{
						txtInfo += infoList[i][j] + "\n";
					}
				}
				// Drops the newline left after the last entry, so the colour-closing tag sits on
				// the final line.
				txtInfo = txtInfo.Substring(0, txtInfo.Length - 1); 
				txtInfo += "[-]";
				
				lblStarInfo.text = txtInfo;

                for (int i = 0; i < starList.Count; i++)
                {
                    if (i < infoList.Count)
                    {
                        NGUITools.SetActive(starList[i], true);
                        // iconStarList is indexed with starList's counter, so it needs at least as
                        // many entries.
                        NGUITools.SetActive(iconStarList[i], true);
                    }
                    else
                    {
                        NGUITools.SetActive(starList[i], false);
                        NGUITools.SetActive(iconStarList[i], false);
                    }
                }
				
				// Makes the next UpdateImpl re-toggle the stars that are now active.
				hasUpdate = false;
			}
			
		}
		if (goLineStar != null)
		{
			NGUITools.SetActive(goLineStar, hasStarInfo);
		}
	}
	
	/// <summary>
	/// Runs once per clearing of hasUpdate. Switching each active star off and then on again makes
	/// its components run their disable and enable handling.
	/// </summary>
	protected override void UpdateImpl()
	{
		
		if (!hasUpdate)
		{
			hasUpdate = true;
			for (int i = 0;i< starList.Count;i++)
			{
				
				if (NGUITools.GetActive(starList[i]))
				{
					NGUITools.SetActive(starList[i],false);
					NGUITools.SetActive(starList[i],true);
				}
			}
		}
	}
	
	private bool hasStarInfo = false;
	
	/// <summary>
	/// Starts false, so the first frame also does the star toggle.
	/// </summary>
	private bool hasUpdate = false;
	
	
	
	/// <summary>
	/// Anchors the describe label under the suit text when there is any; otherwise under the star
	/// text or the add info, depending on the last star update.
	/// </summary>
	internal void UpdateSuitInfo(string suitInfo)
	{
		if (lblSuitInfo != null)
		{
			lblSuitInfo.text = suitInfo;
			
			UIAnchor descAnchor =lblDescribe.transform.GetComponent<UIAnchor>();
			if (string.IsNullOrEmpty(suitInfo))
			{
				
				if (!hasStarInfo)
				{
					
					descAnchor.container = lblAddInfo.gameObject;
				}
				else
				{
					
					descAnchor.container = lblStarInfo.gameObject;
				}
			}
			else
			{
				
				descAnchor.container = lblSuitInfo.gameObject;
			}
		}
		
		if (goLineSuit != null)
		{
			NGUITools.SetActive(goLineSuit, !string.IsNullOrEmpty(suitInfo));
		}
	}
	
	internal void UpdateChangeInfo(string changeInfo)
	{
		if (lblChangeInfo != null)
		{
			lblChangeInfo.text = changeInfo;
		}
		if (goLineChange != null)
		{
			NGUITools.SetActive(goLineChange, !string.IsNullOrEmpty(changeInfo));
		}
	}
}
