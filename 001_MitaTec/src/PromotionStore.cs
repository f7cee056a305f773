/*
 * Runs a promotion shop window. On awake it subscribes to events, builds one grid item per on-sale
 * promotion of the current role and sets the shop's ad text. Each frame it redraws the currency
 * labels and recolors discounted prices, but only when the role's GoldTotal has changed. A click
 * on an item opens a detail window chosen from the item's config. The purchase result arrives in
 * UpdatePromotion, which refreshes that item and shows a reward window, a tip or a dialog.
 * promotionDic, which maps promotion ids to spawned item objects, is the state all these paths
 * share.
 */
using MitaTec;
using UnityEngine;
using System.Collections.Generic;
public class PromotionStore : UIBase {
	public GameObject GridGo;
	public UILabel DiamondLabel;
	public UILabel DiamondLabel1;
	/// <summary>
	/// Starts at int.MinValue so that the first UpdateImpl with a role finds it different from
	/// GoldTotal and draws the labels, unless GoldTotal is itself int.MinValue.
	/// </summary>
	private int lastDiamond = int.MinValue;

	/// <summary>
	/// Maps promotion id to its spawned item object. InitStore fills it, UpdateImpl and
	/// UpdatePromotion read it, and PromotionItemClick searches it for the clicked object.
	/// </summary>
	private Dictionary<int, GameObject> promotionDic = new Dictionary<int, GameObject>();
	protected override void AwakeImpl()
	{
		// Subscription handles go into m_EventList; a Subscribe call that returns null adds
		// nothing.
		if (m_EventList != null)
			m_EventList.Clear();
		System.Object temp = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
		if (temp != null)
			m_EventList.Add(temp);
		// Purchase results arrive as (promotion id, result code) and are handled by
		// UpdatePromotion.
		temp = LogicForGfxThread.EventForGfx.Subscribe<int, int>("OnResultBuyPromotionItem", "Local", UpdatePromotion);
		if (temp != null)
			m_EventList.Add(temp);

		// With no current role, neither the grid nor the ad label is set up.
		RoleInfo role = LobbyClient.Instance.CurrentRole;
		if (role != null) {
			InitStore(role.PromotionShop.GetOnStackGoods());
			
			// Each step of this path lookup is null-checked, so a missing node just leaves the ad
			// text unset.
			Transform npc_DialogBg = transform.Find("MetalFrame/sp_npc/sp_talkText/Label");
			if (npc_DialogBg != null) {
				UILabel npc_DialogLabel = npc_DialogBg.GetComponent<UILabel>();
				if (npc_DialogLabel != null) {
					npc_DialogLabel.text = Dict.Get(role.PromotionShop.ShopAd);
				}
			}
		}
	}
	
	protected override void UpdateImpl()
	{
		if (DiamondLabel != null && DiamondLabel1 != null) {
			RoleInfo role = LobbyClient.Instance.CurrentRole;
			// Comparing against GoldTotal means prices are recolored only on a change in gold, not
			// every frame.
			if (role != null && this.lastDiamond != role.GoldTotal) {
				lastDiamond = role.GoldTotal;
				DiamondLabel.text = role.Gold.ToString();
				DiamondLabel1.text = role.GoldCash.ToString();
				// Recolors the discounted price label (Label1, filled by SetItemInfo) of every
				// spawned item.
				foreach (KeyValuePair<int, GameObject> kvp in promotionDic) {
					PromotionShopItemInfo info = role.PromotionShop.GetItemInfoById(kvp.Key);
					if (info != null && kvp.Value != null) {
						Transform priceTransform = kvp.Value.transform.Find("Price/Label1");
						if (priceTransform != null) {
							UILabel priceLabel = priceTransform.GetComponent<UILabel>();
							if (priceLabel != null) {
								// Uses GoldTotal against the discounted price. For example,
								// GoldTotal 80 with Discount 100 gives red, and 120 gives yellow.
								if (this.lastDiamond < info.Discount) {
									priceLabel.color = Color.red;
								}
								else {
									// Yellow from bytes fa, ee and 00, each divided by 255.
									priceLabel.color = new Color(0xfa/255.0f, 0xee/255.0f, 0x00);
								}
							}
						}
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// 加载商店数据.
	/// </summary>
	private void InitStore(List<PromotionShopItemInfo> promotions) {
		int count = promotions != null ? promotions.Count : 0;
		// A null or empty list returns before the dictionary is cleared, so existing entries are
		// kept.
		if (promotions == null || count <= 0 || GridGo == null || promotionDic == null) {
			return;
		}
		
		// Only the id map is reset here; InitStore does not remove objects already under GridGo.
		promotionDic.Clear();
		for (int i = 0; i < count; i++) {
			// Null entries are skipped, and for a repeated id only the first occurrence gets an
			// item.
			if (promotions[i] != null && !promotionDic.ContainsKey(promotions[i].Id)) {
				var itemObject = ResourceSystem.GetSharedResource("UI/Store/Item01") as GameObject;
				if (itemObject == null) {
					continue;
				}
				// NGUITools.AddChild instantiates a copy of the shared prefab under GridGo; the
				// copy is what gets stored.
				itemObject = NGUITools.AddChild(GridGo, itemObject);
				if (itemObject != null) {
					promotionDic.Add(promotions[i].Id, itemObject);
					// Names the clone after its id padded to five digits (42 becomes "00042"), so
					// name order follows id order for ids up to 99999.
					itemObject.transform.name = string.Format("{0:D5}", promotions[i].Id);
					SetItemInfo(itemObject.transform, promotions[i]);
					// The click handler receives the clone itself, which PromotionItemClick
					// matches against promotionDic.
					UIEventListener.Get(itemObject).onClick = PromotionItemClick;
				}
			}
		}
		
		UIGrid grid = GridGo.GetComponent<UIGrid>();
		if (grid != null) {
			// Makes UIGrid lay the newly added children out again.
			grid.repositionNow = true;
		}
	}
	
	/// <summary>
	/// 购买完道具，返回结果.
	/// </summary>
	/// <param name="result">Result.</param>
	private void UpdatePromotion(int id, int result) {
		// Turns the connect hint off first, on every result, even when no role is found
		// afterwards.
		LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);
		RoleInfo role = LobbyClient.Instance.CurrentRole;
		if (role == null) {
			return;
		}
		
		// Redraws the item whatever the result, so sold-out state and remaining-limit tags reflect
		// the latest counts.
		PromotionShopItemInfo itemInfo = role.PromotionShop.GetItemInfoById(id);
		if (itemInfo != null && promotionDic.ContainsKey(itemInfo.Id) && promotionDic[itemInfo.Id] != null) {
			SetItemInfo(promotionDic[itemInfo.Id].transform, itemInfo);
		}
		// Result 0 opens the reward window listing the promotion's items and counts.
		if (result == 0) {
			if (itemInfo != null) {
				UIManager.Instance.ShowWindowByName("TaskAward");
				GameObject taskAward = UIManager.Instance.GetWindowGoByName("TaskAward");
				if (taskAward != null) {
					TaskAward ta = taskAward.GetComponent<TaskAward>();
					ta.SetSomething(0, 0, 0, itemInfo.ItemIds, itemInfo.ItemsNum);
					ta.SetTitle(Dict.Get(StrDictionary.Key.StrDictionary_String_518));
					ta.SetButtonLabel(Dict.Get(StrDictionary.Key.StrDictionary_String_524));
				}
			}
		}
		else {
			// Stays empty if itemInfo is null in the already-bought or success cases, and that
			// empty tip is still published.
			string tips = string.Empty;
			switch (result) {
			case LobbyErrorCodes.BuyPromotionItemAlredyBuyed:
				if (itemInfo != null) {
					// The message is formatted with the number of item ids in the promotion.
					tips = Dict.Format(StrDictionary.Key.StrDictionary_String_522, itemInfo.ItemIds.Count);
				}
				break;
			case LobbyErrorCodes.BuyPromotionItemNotExist:
				tips = Dict.Get(StrDictionary.Key.StrDictionary_String_509);
				break;
			case LobbyErrorCodes.BuyPromotionItemNotInTime:
				tips = Dict.Get(StrDictionary.Key.StrDictionary_String_510);
				break;
			case LobbyErrorCodes.BuyPromotionItemNotSpecifyNum:
				tips = Dict.Get(StrDictionary.Key.StrDictionary_String_521);
				break;
			case LobbyErrorCodes.NotEnoughGold:
				tips = Dict.Get(StrDictionary.Key.StrDictionary_String_511);
				break;
			case LobbyErrorCodes.NotEnoughDiamond:
				// Shows a two-button dialog. Button 1 opens the Recharge window in Recharge_t
				// mode.
				LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", Dict.Get(StrDictionary.Key.StrDictionary_String_107), null, Dict.Get(StrDictionary.Key.StrDictionary_String_478), Dict.Get(StrDictionary.Key.StrDictionary_String_10), new MyAction<int>(delegate(int btn)
				                        {
					if(btn == 1)
					{
						UIManager.Instance.ShowWindowByName("Recharge");
						GameObject gameObj = UIManager.Instance.GetWindowGoByName("Recharge");
						if(gameObj != null)
						{
							gameObj.GetComponent<Recharge>().OpenType(RechargeOpenType.Recharge_t);
						}
					}
				}), false);
				// Returning skips the screen tip, since the dialog replaces it.
				return;
			case LobbyErrorCodes.BuyPromotionItemNotVipLevel:
				// Same recharge dialog, with the required VIP level formatted into the message.
				LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", Dict.Format(StrDictionary.Key.StrDictionary_String_519, itemInfo.VipLimit), null, Dict.Get(StrDictionary.Key.StrDictionary_String_478), Dict.Get(StrDictionary.Key.StrDictionary_String_10), new MyAction<int>(delegate(int btn)
				                        {
					if(btn == 1)
					{
						UIManager.Instance.ShowWindowByName("Recharge");
						GameObject gameObj = UIManager.Instance.GetWindowGoByName("Recharge");
						if(gameObj != null)
						{
							gameObj.GetComponent<Recharge>().OpenType(RechargeOpenType.Recharge_t);
						}
					}
				}), false);
				return;
			case LobbyErrorCodes.BuyPromotionItemSuccess:
				if (itemInfo != null) {
					tips = Dict.Format(StrDictionary.Key.StrDictionary_String_513,itemInfo.ItemName);
				}
				break;
			default:
				// Any result code not listed above gets a generic message.
				tips = Dict.Get(StrDictionary.Key.StrDictionary_String_501);
				break;
			}
			// All non-returning cases end in one centered screen tip.
			LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", tips, UIScreenTipPosEnum.AlignCenter, Vector3.zero);
		}
	}
	
	
	/// <summary>
	/// 设置道具信息.
	/// </summary>
	/// <param name="itemtf">Itemtf.</param>
	/// <param name="psii">Item info.</param>
	private void SetItemInfo(Transform itemtf, PromotionShopItemInfo psii) {
		// Fills one item view from psii. Every child node is optional, and a missing one is
		// skipped.
		RoleInfo role = LobbyClient.Instance.CurrentRole;
		if (itemtf == null || psii == null || role == null) {
			return;
		}
		
		Transform temp = itemtf.Find("time");//时间
		if (temp != null) {
			UILabel timeLabel = temp.GetComponent<UILabel>();
			if (timeLabel != null) {
				// For example, a close time on March 7 at 09:05 shows as "3-7 09:05" after the
				// prefix.
				timeLabel.text = Dict.Get(StrDictionary.Key.StrDictionary_String_516)+ psii.ItemCloseTime.ToString("M-d HH:mm");	
			}
		}
		
		temp = itemtf.Find("Price/Label0");//原价
		if (temp != null) {
			UILabel priceLabel = temp.GetComponent<UILabel>();
			if (priceLabel != null) {
				priceLabel.text = psii.Price.ToString();
			}
		}
		
		temp = itemtf.Find("Price/Label1");//现价
		if (temp != null) {
			UILabel priceLabel = temp.GetComponent<UILabel>();
			if (priceLabel != null) {
				priceLabel.text = psii.Discount.ToString();
			}
		}
		
		temp = itemtf.Find("SellOut");//卖光光
		Transform tempMatte = itemtf.Find("Matte");//遮罩
		int dayBuyCount = 0;
		int totalBuyCount = 0;
		if (temp != null && tempMatte != null) {
			// Purchase counts are read only when both SellOut and Matte exist; otherwise they stay
			// 0 and the limit math below treats the item as never bought.
			role.PromotionShop.DailyBuyedItems.TryGetValue(psii.Id, out dayBuyCount);
			role.PromotionShop.TotalBuyedItems.TryGetValue(psii.Id, out totalBuyCount);
			// A limit of 0 or less means no limit. The item shows as sold out once any positive
			// limit is reached: DayLimit 2 with 2 bought today counts as sold out.
			if ((psii.DayLimit > 0 && psii.DayLimit <= dayBuyCount) ||(psii.TotalLimit > 0 && psii.TotalLimit <= totalBuyCount)) {
				NGUITools.SetActive(temp.gameObject, true);
				NGUITools.SetActive(tempMatte.gameObject, true);
			}else {
				NGUITools.SetActive(temp.gameObject, false);
				NGUITools.SetActive(tempMatte.gameObject, false);
			}
		}
		
		// Remaining purchases can be 0 or negative. With no limit and nothing bought, both values
		// are 0.
		int dayLimitEscape = psii.DayLimit - dayBuyCount;
		int totalLimitEscape = psii.TotalLimit - totalBuyCount;
		
		// The tag is hidden only when neither limit has any left; this method never re-shows it.
		if (dayLimitEscape < 1 && totalLimitEscape < 1) {
			temp = itemtf.Find("biaoqian");
			if (temp != null) {
				NGUITools.SetActive(temp.gameObject, false);
			}
		}
		
		// The icon shows only the first item id with its first count.
		if (psii.ItemIds.Count > 0 && psii.ItemsNum.Count > 0) {	
			DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Store_item,itemtf.gameObject, psii.ItemIds[0], psii.ItemsNum[0]);
		}
		
		temp = itemtf.Find("name");//道具名称
		if (temp != null) {
			UILabel nameLabel = temp.GetComponent<UILabel>();
			if (nameLabel != null) {
				nameLabel.text = psii.ItemName;
				// Multi-item bundles get a magenta name (255, 51, 255).
				if (psii.ItemIds.Count > 1) {
					nameLabel.color = new Color(255.0f / 255, 51.0f / 255, 255.0f / 255);
				}
			}
		}
		
		temp = itemtf.Find("biaoqian/Label");//标签为
		if (temp != null) {
			UILabel tagLabel = temp.GetComponent<UILabel>();
			if (tagLabel != null) {
				// When both counts are positive, the daily text below overwrites the total text.
				// With 5 left in total and 1 left today, the tag shows the daily message with 1.
				if (totalLimitEscape > 0) {
					tagLabel.text = Dict.Format(StrDictionary.Key.StrDictionary_String_515, totalLimitEscape);
				}
				if (dayLimitEscape > 0) {
					tagLabel.text = Dict.Format(StrDictionary.Key.StrDictionary_String_514, dayLimitEscape);
				}
			}
		}
		
		// Bundles also get the SEquipFrame5 frame.
		if (psii.ItemIds.Count > 1) {
			temp = itemtf.Find("kuang");
			if (temp != null) {
				UISprite kuangSp = temp.GetComponent<UISprite>();
				if (kuangSp != null) {
					kuangSp.spriteName = "SEquipFrame5";
				}
			}
		}
		
		temp = itemtf.Find("kuang/Texture");
		if (temp != null) {
			// The texture is replaced only when both the loaded texture and the UITexture exist.
			Texture texture = GamePokeyManager.GetTextureByPicName(psii.Icon);
			UITexture textureIcon = temp.GetComponent<UITexture>();
			if (textureIcon != null && texture != null) {
				textureIcon.mainTexture = texture;
			}
		}
		temp = itemtf.Find("kuang/VIP");
		if (temp != null) {
			// Shows "VIP " plus the level, for example "VIP 3", or hides the node when there is no
			// VIP requirement.
			if (psii.VipLimit > 0) {
				UILabel vipLabel = temp.GetComponent<UILabel>();
				if (vipLabel != null) {
					vipLabel.text = "VIP " + psii.VipLimit;
				}
			}else {
				NGUITools.SetActive(temp.gameObject, false);
			}
		}
		temp = itemtf.Find("kuang/Limit");
		if (temp != null) {
			// Hides the Limit node when the promotion has more than one count entry.
			if (psii.ItemsNum.Count > 1) {
				NGUITools.SetActive(temp.gameObject, false);
			}
		}
	}
	
	private void PromotionItemClick(GameObject gop) {
		RoleInfo role = LobbyClient.Instance.CurrentRole;
		if (role == null) {
			return;
		}
		
		// Finds the entry whose spawned object is the clicked one, then routes to a detail window
		// by item config.
		foreach (KeyValuePair<int, GameObject> kvp in promotionDic) {
			if (kvp.Value != null && kvp.Value == gop) {
				PromotionShopItemInfo info = role.PromotionShop.GetItemInfoById(kvp.Key);
				if (info != null && info.ItemIds.Count > 0) {
					// Bundles open ItemPromotion and stop. If that window or component is missing,
					// the code falls through and treats the bundle by its first item id.
					if (info.ItemIds.Count > 1) {
						//多个装备打开界面
						UIManager.Instance.ShowWindowByName("ItemPromotion");
						GameObject itemPromotion = UIManager.Instance.GetWindowGoByName("ItemPromotion");
						if(itemPromotion != null) {
							ItemPromotion ip = itemPromotion.GetComponent<ItemPromotion>();
							if(ip != null) {
								ip.PromotionBuySetProperty(info);
								break;
							}
						}
					}
					ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(info.ItemIds[0]);
					if (itemConfig == null) {
						// With no config, the loop moves on to the next entry.
						continue;
					}
					if (itemConfig.m_CanWear) {
						// These wear parts open ItemPromotion, the same window bundles use.
						if(itemConfig.m_WearParts == 20 ||itemConfig.m_WearParts == 21 || itemConfig.m_WearParts == 22)
						{
							UIManager.Instance.ShowWindowByName("ItemPromotion");
							GameObject itemPromotion = UIManager.Instance.GetWindowGoByName("ItemPromotion");
							if(itemPromotion != null) {
								ItemPromotion ip = itemPromotion.GetComponent<ItemPromotion>();
								if(ip != null) {
									ip.PromotionBuySetProperty(info);
								}
							}
						}
						else
						{
							//装备
							EquipmentInfo equipment = GamePokeyManager.GetEquipmentInfo(itemConfig.m_WearParts);
							// Other wearables open EquipProperty only when equipment info exists
							// for that wear part; its level is passed along with the discounted
							// price.
							if (equipment != null) {
								UIManager.Instance.ShowWindowByName("EquipProperty");
								GameObject itemProperty = UIManager.Instance.GetWindowGoByName("EquipProperty");
								if (itemProperty != null) {
									ItemProperty1 ip = itemProperty.GetComponent<ItemProperty1>();
									if (ip != null) {
										ip.PromotionExchangeGoods("bao-shi-tu-biao", info.Id, info.ItemIds[0], itemConfig.m_WearParts, equipment.level, info.Discount);
									}
								}
							}
						}
					}else {
						//道具或坐骑
						if(itemConfig.m_CompoundItemId != null && itemConfig.m_CompoundItemId.Count > 0){
							// Items with compound targets are judged by the first target: wear
							// parts 20 or 21 with a model, or 22 with a UI model, go to
							// ItemPromotion, and all others go to ItemProperty.
							ItemConfig tempItemConfig = ItemConfigProvider.Instance.GetItemConfig(itemConfig.m_CompoundItemId[0]);
							if(tempItemConfig != null) {
								//坐骑
								if((tempItemConfig.m_WearParts == 20 && !string.IsNullOrEmpty(tempItemConfig.m_Model)) ||((tempItemConfig.m_WearParts == 21 && !string.IsNullOrEmpty(tempItemConfig.m_Model)))||(tempItemConfig.m_WearParts == 22 && !string.IsNullOrEmpty(tempItemConfig.m_UiModel)))
								{
									UIManager.Instance.ShowWindowByName("ItemPromotion");
									GameObject itemPromotion = UIManager.Instance.GetWindowGoByName("ItemPromotion");
									if(itemPromotion != null) {
										ItemPromotion ip = itemPromotion.GetComponent<ItemPromotion>();
										if(ip != null) {
											ip.PromotionBuySetProperty(info);
										}
									}
								}
								else
								{
									//道具
									UIManager.Instance.ShowWindowByName("ItemProperty");
									GameObject itemProperty = UIManager.Instance.GetWindowGoByName("ItemProperty");
									if (itemProperty != null) {
										ItemProperty ip = itemProperty.GetComponent<ItemProperty>();
										if (ip != null) {
											ip.PromotionExchangeGoodsSetItemProperty("bao-shi-tu-biao", info.Id, info.ItemIds[0], 0, 0, 0, info.Discount, false);
										}
									}
								}
							}
						}
						else
						{
							//道具
							UIManager.Instance.ShowWindowByName("ItemProperty");
							GameObject itemProperty = UIManager.Instance.GetWindowGoByName("ItemProperty");
							if (itemProperty != null) {
								ItemProperty ip = itemProperty.GetComponent<ItemProperty>();
								if (ip != null) {
									// Items without compound targets always open ItemProperty with
									// the discounted price.
									ip.PromotionExchangeGoodsSetItemProperty("bao-shi-tu-biao", info.Id, info.ItemIds[0], 0, 0, 0, info.Discount, false);
								}
							}
						}
					}
				}
			}
		}
	}


	protected override void OnDestroyImpl()
	{
		// An exception from UnSubscribe is logged with its message and stack trace and is not
		// rethrown.
		try
		{
			UnSubscribe();
		}
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}	
	}
	
	public void CloseStore() {
		UIManager.Instance.HideWindowByName("PromotionStore");
	}

}
