/*
 * Runs the next-day reward window. AwakeImpl subscribes to the claim-result and unsubscribe
 * events. StartImpl reads the current role's reward state, restores the countdown from cached
 * values, sets the claim button, shows an item or equipment tip and loads the reward model into
 * the viewport container. UpdateImpl ticks the countdown as hh:mm:ss and enables claiming at zero.
 * A claim click publishes a request, and HandleGetAwardResult reacts to the reply. Closing is
 * blocked for half a second after each enable.
 */
using MitaTec;
using System;
using UnityEngine;

public class UINextDayAwardView : UIBase
{
	//按钮
	public UIButton btnGetAward;

	//剩余时间
	public UILabel lblTime;

	//物品弹出tips
	public GameObject goItemTip;

	//装备弹出tips
	public GameObject goEquipTip;

	//模型容器
	public GameObject goModelContanier;

	//显示模型VP摄像机
	public UIViewport cameraViewPort;

	//领取按钮文字
	public UILabel lblBtn;

	//模型显示位置
	public GameObject tfModelPos;

	//剩余时间
	private int m_leftTime = 0;

	//程序运行秒数
	private int m_second = 0;

	//开始倒计时时间
	private long m_startTime = 0;

	//是否下计时
	private bool canRunCD = false;

	//剩余时间(s)
	private long residuetime = 0;

	//奖励配置Id
	private int activeRewardId = 0;

	//是否出生点领取奖励
	private bool isBornGet = false;

	//是否可以关闭ui
	private bool canClose = false;

	protected override void AwakeImpl()
	{
		// Each subscription handle is kept in m_EventList only when Subscribe returns one.
		object item = null;
		item = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_get_morrow_award_result", "morrow", HandleGetAwardResult);
		if (null != item)
		{
			m_EventList.Add(item);
		}
		item = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
		if (null != item)
		{
			m_EventList.Add(item);
		}
	}

	protected override void OnEnableImpl()
	{
		canClose = false;
		// CloseControl flips canClose after 0.5 s, so OnClickClose ignores clicks made right after
		// the window is enabled.
		Invoke("CloseControl", 0.5f);
	}
	private void CloseControl()
	{
		canClose = true;
	}

	/// <summary>
	/// After a reconnect, an inactive reward hides the window, its icon and the system tip. An
	/// active reward with NeedShowUI set only hides the window.
	/// </summary>
	internal override void RefreshAfterReconnect()
	{
		RoleInfo current = LobbyClient.Instance.CurrentRole;
		if(null != current)
		{
			if(!current.MorrowRewardInfo.IsActive)
			{
				//隐藏界面
				UIManager.Instance.HideWindowByName("NextDayAwardView");
				LogicForGfxThread.EventForGfx.Publish("ge_show_nextdayaward_icon", "morrow", new object[] { false });
				UISystemTip.CheckNextDayAward(false);
				return;
			}

			if (current.MorrowRewardInfo.NeedShowUI)
			{
				UIManager.Instance.HideWindowByName("NextDayAwardView");
			}
		}
	}

	protected override void StartImpl()
	{
		RoleInfo info = LobbyClient.Instance.CurrentRole;
		if (null != info)
		{
			activeRewardId = info.MorrowRewardInfo.ActiveRewardId;

			// The cached left time shrinks by the seconds passed since it was cached: 3600 cached
			// and 100 s elapsed gives 3500. Negative results clamp to 0.
			double secDifference = DateTime.Now.Subtract(UIDataCache.Instance.nextDayAwardInitTime).TotalSeconds;;
			int leftTime = UIDataCache.Instance.nextDayAwardLeftTime - (int)secDifference;
			m_leftTime = (leftTime >= 0 ? leftTime : 0);
			// The countdown runs only while the reward cannot be claimed yet. m_startTime is the
			// zero point for the elapsed milliseconds in UpdateImpl.
			this.canRunCD = (info.MorrowRewardInfo.CanGetReward ? false : true);
            if (this.canRunCD)
            {
                this.m_startTime = TimeUtility.GetLocalMilliseconds();
            }
			//更新按钮名字
			btnGetAward.isEnabled = true;
			// The button is usable only when the reward can already be claimed.
			btnGetAward.isEnabled = info.MorrowRewardInfo.CanGetReward;
			UpdateBtnName(info.MorrowRewardInfo.CanGetReward);

			//显示物品
			int itemId = 0;
			MorrowRewardConfig mconfig = MorrowRewardConfigProvider.Instance.GetMorrowRewardConfig(info.MorrowRewardInfo.ActiveRewardId);
			if (null != mconfig)
			{
				isBornGet = mconfig.BornGet;
				// Only the first item id listed for the role's hero is shown.
				itemId = mconfig.GetItemIdListByHeroId(info.HeroId)[0];
				
				// 调整模型位置 
				if(null != tfModelPos)
				{
					// The model position is applied only when the config holds at least three
					// values, taken as x, y and z.
					if (mconfig.m_ModelPos.Count >= 3)
						tfModelPos.transform.localPosition = new Vector3(mconfig.m_ModelPos[0], mconfig.m_ModelPos[1], mconfig.m_ModelPos[2]);
				}
			}
            ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
			if (null != itemConfig)
			{
				// m_CanWear picks the panel: equipment shows goEquipTip, anything else shows
				// goItemTip, and the other tip is hidden.
				bool isEquip = itemConfig.m_CanWear;
				if (null != goItemTip)
				{
					NGUITools.SetActive(goItemTip, !isEquip);
					if (!isEquip)
					{
						var item_property = goItemTip.GetComponent<ItemProperty>();
						item_property.ShowItemProperty(itemConfig.m_ItemId, 1, false);
					}
				}

				if (null != goEquipTip)
				{
					NGUITools.SetActive(goEquipTip, isEquip);
					if (isEquip)
					{
						var eqip_property = goEquipTip.GetComponent<ItemProperty1>();
						eqip_property.SetItemProperty(null, itemConfig.m_ItemId, itemConfig.m_WearParts, 1, false);
					}
				}

				//加载模型
                string modelName = itemConfig.m_Model;
				if (!String.IsNullOrEmpty(modelName))
				{
					if (null != cameraViewPort)
					{
						// The viewport takes the UI main camera as its source camera.
						cameraViewPort.sourceCamera = UICamera.mainCamera;
					}

					if (null != goModelContanier)
					{
						GameObject objModel = (ResourceSystem.GetSharedResource(modelName) as GameObject);
						objModel = NGUITools.AddChild(goModelContanier, objModel);
						if (null != objModel)
						{
							NGUITools.SetActive(objModel, true);
						}
						// The container, which now holds the new model, moves to the UIViewModel
						// layer. UpdateImpl also forces the viewport onto this layer.
						DFMUtils.Instance.ChangeGoLayer(goModelContanier.transform, LayerMask.NameToLayer("UIViewModel"));
					}
				}
			}
		}
	}

	/// <summary>
	/// 更新btn显示名字
	/// </summary>
	/// <param name="canGetReward">canGetReward.</param>
	private void UpdateBtnName(bool canGetReward)
	{
		MorrowRewardConfig mconfig = MorrowRewardConfigProvider.Instance.GetMorrowRewardConfig(activeRewardId);
		if (null != mconfig)
		{
			// ButtonName2 is shown when the reward can be claimed and ButtonName1 otherwise.
			// Without a config, the label stays unchanged.
			if (canGetReward)
			{
				lblBtn.text = Dict.Get(mconfig.ButtonName2);
			}
			else
			{
				lblBtn.text = Dict.Get(mconfig.ButtonName1);
			}
		}
	}

	protected override void UpdateImpl()
	{
		// The viewport's layer is checked every frame and reset to UIViewModel if it differs.
		if (null != cameraViewPort && cameraViewPort.gameObject.layer != LayerMask.NameToLayer("UIViewModel"))
		{
			DFMUtils.Instance.ChangeGoLayer(cameraViewPort.transform, LayerMask.NameToLayer("UIViewModel"));
		}

		if (canRunCD)
		{
			// Whole seconds left equal m_leftTime minus elapsed milliseconds divided by 1000 with
			// integer division. For example, 3725 with 5000 ms elapsed gives 3720, shown as
			// 01:02:00.
			long remain = this.m_leftTime - (TimeUtility.GetLocalMilliseconds() - this.m_startTime) / 1000;
			// The label is rebuilt only when the second count changes.
			if (remain != this.residuetime)
			{
				this.residuetime = remain;
				string timeHour, timeMinutes, timeSecond;
				long tempsecond = residuetime / 3600;
				timeHour = tempsecond.ToString();
				// Each part is padded to two digits; hour counts above 99 keep all their digits.
				if (timeHour.Length == 1)
				{
					timeHour = "0" + timeHour;
				}
				long tempminute = residuetime % 3600 / 60;
				timeMinutes = tempminute.ToString();
				if (timeMinutes.Length == 1)
				{
					timeMinutes = "0" + timeMinutes;
				}
				timeSecond = (residuetime % 60).ToString();
				if (timeSecond.Length == 1)
				{
					timeSecond = "0" + timeSecond;
				}
				// At zero or below, the label shows 00:00:00, the countdown stops and the button
				// becomes claimable with its claimable name.
				if (residuetime <= 0)
				{
					timeHour = "00";
					timeMinutes = "00";
					timeSecond = "00";
					canRunCD = false;
					btnGetAward.isEnabled = true;

					//更新按钮名字
					UpdateBtnName(true);
				}
				lblTime.text = timeHour + ":" + timeMinutes + ":" + timeSecond;
			}
		}
	}

	public void OnClickGetAward()
	{
		// Nothing changes locally here; the outcome arrives through the ge_get_morrow_award_result
		// subscription handled by HandleGetAwardResult.
		LogicForGfxThread.PublishLogicEvent("ge_get_morrow_reward", "lobby");
	}

	/// <summary>
	/// 接收领取消息返回结果
	/// </summary>
	/// <param name="result">Result.</param>
	private void HandleGetAwardResult(int result)
	{
		// On success, the same hide, icon and tip steps run as for an inactive reward after a
		// reconnect.
		if (result == (int)ErrorCodes.OK)
		{
			UIManager.Instance.HideWindowByName("NextDayAwardView");
			LogicForGfxThread.EventForGfx.Publish("ge_show_nextdayaward_icon", "morrow", new object[] { false });
			UISystemTip.CheckNextDayAward(false);
		}
		else
		{
			string strResult = Dict.Get("StrDictionary_String_241");
			// A full bag gets its own message formatted with 1; every other failure shows the
			// generic string.
			if (result == (int)ErrorCodes.CantAddItemDoNotHaveEnoughBagGrid)
			{
				strResult = string.Format(Dict.Get("StrDictionary_String_1082"), 1);
			}
			LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui",
				new object[] { strResult, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0) });
		}
	}

	/// <summary>
	/// 关闭按钮响应函数
	/// </summary>
	public void OnClickClose()
	{
        if (canClose)
        {
            if (isBornGet)
            {
                // For a birth-point reward, the FirstNextDayIcon(Clone) child of the current
                // camera is destroyed and the "fmfinish" story message is sent.
                Transform item = UICamera.currentCamera.transform.Find("FirstNextDayIcon(Clone)");
                if (item != null)
                {
                    NGUITools.DestroyImmediate(item.gameObject);
                }
                LogicForGfxThread.SendStoryMessage("fmfinish");
            }
            UIManager.Instance.HideWindowByName("NextDayAwardView");
            // Only on the first close of a birth-point reward is all UI hidden; the cache flag is
            // cleared so later closes skip this.
            if (isBornGet && UIDataCache.Instance.isFirstCloseNextDayAward)
            {
                UIDataCache.Instance.isFirstCloseNextDayAward = false;
                UIManager.Instance.SetAllUiVisible(false);
            }
        }
	}
}
