/*
 * Builds and drives the lottery window from the current role's Lottery dictionary. StartImpl
 * subscribes to the lottery result and info events and calls InitLottery. InitLottery instantiates
 * one item per lottery type from the lotteryItem prefab, skipping the VIP type when the role's VIP
 * level does not open it, then lays the items out with AutoAlign. Result events fill the
 * single-draw or ten-draw award panel and refresh item data; info events only refresh. UpdateImpl
 * counts down a one-second timer that ticks every item, and OnEnableImpl records a per-nickname
 * PlayerPrefs flag for the VIP draw.
 */
using MitaTec;
using MitaTec.Network;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

public class UILotteryFrame : UIBase
{
    /// <summary>
    /// /un#_go#自身
    /// </summary>
    public GameObject self;
    /// <summary>
    /// /un#_go#抽奖项预设体
    /// </summary>
    public GameObject lotteryItem;
    /// <summary>
    /// /un#_go#抽奖项容器
    /// </summary>
    public GameObject tableContainer;
    /// <summary>
    /// /un#_go#抽奖项背景
    /// </summary>
    public GameObject itemBg;
    /// <summary>
    /// /un#_go#单连抽获得物品列表容器
    /// </summary>
    public GameObject one_awards;
    /// <summary>
    /// /un#_go#十连抽获得物品列表容器
    /// </summary>
    public GameObject ten_awards;
    /// <summary>
    /// /un#_label#单抽物品的总标题
    /// </summary>
    public UILabel lblOneTitle;
    /// <summary>
    /// /un#_label#十抽物品的总标题
    /// </summary>
    public UILabel lblTenTitle;

    /// <summary>
    /// Number of items InitLottery created. It is reset to 0 there, and AutoAlign uses it for the
    /// total row width.
    /// </summary>
    private int ItemCount;
    /// <summary>
    /// Seconds left until the next per-item tick. It starts at 1, so the first tick comes about one
    /// second after updates begin.
    /// </summary>
    private float LastTickLogicTime = 1f;

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        SetLotteryOfVipPlayerPrefData();
    }

    protected override void StartImpl()
    {
        try
        {
            // The list is cleared before subscribing so only this start's handles are kept; null
            // handles are not added.
            if (null != m_EventList)
            {
                m_EventList.Clear();
            }
            object eventData = LogicForGfxThread.EventForGfx.Subscribe<int, List<int>, LotteryOpResult>("ge_sync_lottery_result", "lottery", OnSyncLotteryResult);
            if (null != eventData)
            {
                m_EventList.Add(eventData);
            }
            eventData = LogicForGfxThread.EventForGfx.Subscribe("ge_sync_lottery_info", "lottery", OnSyncLotteryInfo);
            if (null != eventData)
            {
                m_EventList.Add(eventData);
            }
            // Both award panels start hidden; InitLottery hides them again when both are assigned.
            if (null != one_awards)
            {
                NGUITools.SetActive(one_awards, false);
            }
            if (null != ten_awards)
            {
                NGUITools.SetActive(ten_awards, false);
            }
            InitLottery();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    
    #region

    private void SetLotteryOfVipPlayerPrefData()
    {
        RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == roleInfo)
        {
            return;
        }

        // The key is the nickname followed by LotteryOfVip, so each role name on the device has
        // its own flag. PlayerPrefs.GetInt returns 0 for a missing key, so int.MaxValue is written
        // the first time the role's VIP config opens the VIP draw and is left alone afterwards.
        // When the draw is not open, the key is not touched.
        string name = string.Format("{0}LotteryOfVip", roleInfo.Nickname);
        int flag = int.MaxValue;
        int state = PlayerPrefs.GetInt(name);
        VipConfig config = VipConfigProvider.Instance.GetVipConfig(roleInfo.Vip);
        if (null != config)
        {
            if (config.m_IsOpenVipDraw)
            {//当前玩家VIP等级开启了VIP抽
                if (state != flag)
                {
                    //设置标记为不需要提示
                    PlayerPrefs.SetInt(name, flag);
                }
            }
        }
    }
    
    private void OnSyncLotteryInfo()
    {
        // An info sync only refreshes existing items and does not rebuild the row, so a lottery
        // type new to the role data gets no item until InitLottery runs again.
        RefreshLotteryData();
    }
    
    private void RefreshLotteryData()
    {
        RoleInfo roleinfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == roleinfo || null == roleinfo.Lottery)
        {
            return;
        }
        // Only items already under tableContainer are updated. An item whose type is missing from
        // the role's Lottery keeps its old data.
        UILotteryItem[] items = tableContainer.GetComponentsInChildren<UILotteryItem>();
        if (null != items)
        {
            foreach(UILotteryItem item in items)
            {
                int type = item.GetLotteryType();
                LotteryData info = null;
                if (!roleinfo.Lottery.TryGetValue(type, out info))
                {
                    continue;
                }
                item.SetLotteryData(info);
                item.InitInfo();
            }
        }
        //检查是否需要显示抽奖项目的场景提示
        UISystemTip.CheckLotteryFrame(false);
    }

    public void OnClickAwardPanel()
    {
        // Closes whichever award panel is open; either may be unassigned.
        if (null != one_awards)
        {
            NGUITools.SetActive(one_awards, false);
        }
        if (null != ten_awards)
        {
            NGUITools.SetActive(ten_awards, false);
        }
    }

    /// <summary>
    /// //生成随机列表
    /// </summary>
    private List<int> RandomInsert(List<int> list)
    {
        // Each value is inserted at a position from Helper.Random.Next over the current length.
        // The result holds the input's values in shuffled order, and the input list is only read.
        List<int> tempList = new List<int>();
        foreach (int temp in list)
        {
            int randomIndex = Helper.Random.Next(tempList.Count);
            tempList.Insert(randomIndex, temp); 
        }
        return tempList;
    }

    /// <summary>
    /// The connect-wait hint is cleared before the result is checked, so it goes away on success
    /// and on every failure code.
    /// </summary>
    private void OnSyncLotteryResult(int type, List<int> items, LotteryOpResult result)
    {
        //根据result来弹出相应提示
        //关闭点击事件的等待状态
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);
        if (result == LotteryOpResult.OK)
        {
            // Without both panels assigned the method returns early, so RefreshLotteryData is
            // skipped too.
            if (null == one_awards || null == ten_awards)
            {
                return;
            }
            string prefab = "Go_icon";
            if (null != items && items.Count > 0)
            {
                // Exactly 10 ids take the ten-draw path. Any other non-empty count is treated as a
                // single draw and shows only items[0]. Ten-draw ids are shuffled by RandomInsert,
                // then the id at index i goes to child Go_icon plus i, for example Go_icon3 for
                // the fourth.
                if (items.Count == 10)
                {//十连抽
                    List<int> temp = RandomInsert(items);
                    for (int index = 0; index < 10; ++index)
                    {
                        Transform child = ten_awards.transform.Find(prefab + index.ToString());
                        if (null != child)
                        {
                            AwardPanel panel = child.GetComponent<AwardPanel>();
                            if (null != panel)
                            {
                                panel.SetPoolId(temp[index]);
                                panel.InitItem();
                            }
                        }
                    }
                    SetAwardTitle(type, 10);
                    // The ten panel is shown even if some Go_icon children are missing. The single
                    // panel below is shown only when its Go_icon0 child has an AwardPanel.
                    NGUITools.SetActive(ten_awards, true);
                }
                else
                {//单抽
                    Transform child = one_awards.transform.Find(prefab + "0");
                    if (null != child)
                    {
                        AwardPanel panel = child.GetComponent<AwardPanel>();
                        if (null != panel)
                        {
                            panel.SetPoolId(items[0]);
                            panel.InitItem();
                            NGUITools.SetActive(one_awards, true);
                        }
                    }
                    SetAwardTitle(type, 1);
                }
            }
            // Runs for any OK result, including a null or empty id list, so the items receive the
            // role's latest LotteryData after each successful draw.
            RefreshLotteryData();
        }
        else
        {
            string value = string.Empty;
            // Each known failure code maps to its own dictionary text, and any other code falls to
            // the default entry. The text is shown as a top-aligned screen tip.
            switch (result)
            {
                case LotteryOpResult.ItemNotEnough:
                    value = Dict.Get("StrDictionary_String_884");
                    break;
                case LotteryOpResult.GemNotEnough:
                    value = Dict.Get("StrDictionary_String_106");
                    break;
                case LotteryOpResult.MoneyNotEnough:
                    value = Dict.Get("StrDictionary_String_107");
                    break;
                case LotteryOpResult.ConfigError:
                    value = Dict.Get("StrDictionary_String_887");
                    break;
                case LotteryOpResult.ItemCountNotEnough:
                    value = Dict.Get("StrDictionary_String_888");
                    break;
                case LotteryOpResult.TimesNotEnough:
                    value = Dict.Get("StrDictionary_String_893");
                    break;
                default:
                    value = Dict.Get("StrDictionary_String_889");
                    break;
            }
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", value, UIScreenTipPosEnum.AlignTop, Vector3.zero);
        }
    }

    private void SetAwardTitle(int type, int num)
    {
        // A num above 1 writes the ten-draw title; otherwise the single-draw title is written.
        // Both branches resolve the rule config for the type and its ItemIndex item, and blank the
        // label if either is missing. The VIP type gets a fixed text. Other types format the
        // item's localized name and num into the template, e.g. num 10 for a ten draw.
        if (num > 1)
        {//十连抽
            if (null != lblTenTitle)
            {
                LotteryRuleConfig config = LotteryRuleConfigProvider.Instance.GetLotteryRuleConfig(type);
                if (null != config)
                {
                    ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(config.ItemIndex);
                    if (null != itemConfig)
                    {
                        if (IsVipRewards(type))
                        {
                            string value = Dict.Get("StrDictionary_String_911");
                            lblTenTitle.text = value;
                        }
                        else
                        {
                            string temp = Dict.Get("StrDictionary_String_900");
                            string value = string.Format(temp, Dict.Get(itemConfig.m_ItemName), num);
                            lblTenTitle.text = value;
                        }
                    }
                    else
                    {
                        lblTenTitle.text = string.Empty;
                    }
                }
                else
                {
                    lblTenTitle.text = string.Empty;
                }
            }
        }
        else
        {
            if (null != lblOneTitle)
            {
                LotteryRuleConfig config = LotteryRuleConfigProvider.Instance.GetLotteryRuleConfig(type);
                if (null != config)
                {
                    ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(config.ItemIndex);
                    if (null != itemConfig)
                    {
                        if (IsVipRewards(type))
                        {
                            string value = Dict.Get("StrDictionary_String_911");
                            lblOneTitle.text = value;
                        }
                        else
                        {
                            string temp = Dict.Get("StrDictionary_String_900");
                            string value = string.Format(temp, Dict.Get(itemConfig.m_ItemName), num);
                            lblOneTitle.text = value;
                        }
                    }
                    else
                    {
                        lblOneTitle.text = string.Empty;
                    }
                }
                else
                {
                    lblOneTitle.text = string.Empty;
                }
            }
        }
    }

    #endregion

    protected override void AwakeImpl()
    {
    }
    /// <summary>
    /// The countdown is advanced only from here, once per frame.
    /// </summary>
    protected override void UpdateImpl()
    {
        //只在更新函数内做时间片计算
        TickLogic();
    }
    /// <summary>
    /// 初始化抽奖内容
    /// </summary>
    public void InitLottery()
    {
        RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == roleInfo || null == roleInfo.Lottery)
        {
            return;
        }
        if (null == tableContainer || null == lotteryItem)
        {
            return;
        }
        if (null != one_awards && null != ten_awards)
        {
            NGUITools.SetActive(one_awards, false);
            NGUITools.SetActive(ten_awards, false);
        }
        //判断数量
        this.ItemCount = 0;
        // Dictionary order decides creation order and the names LotteryItem1, LotteryItem2 and so
        // on. ItemCount advances only when AddChild returns an object, so skipped VIP entries
        // leave no gap in the names. Items are added on every call, and earlier ones are not
        // removed.
        foreach (KeyValuePair<int, LotteryData> pair in roleInfo.Lottery)
        {
            if (IsVipRewards(pair.Key) && !CanShowVipRewards())
            {
                continue;
            }
            GameObject item = NGUITools.AddChild(tableContainer, lotteryItem);
            if (null != item)
            {
                item.name = "LotteryItem" + (this.ItemCount + 1);
                UILotteryItem itemLogic = item.GetComponent<UILotteryItem>();
                if (null != itemLogic)
                {
                    itemLogic.SetType(pair.Key);
                    itemLogic.SetLotteryData(pair.Value);
                    itemLogic.InitInfo();
                    itemLogic.SetLotteryPreviewButtomImage(pair.Key);
                }
                NGUITools.SetActive(item, true);
                this.ItemCount++;
            }
        }
        // Runs after every item exists, since it reads ItemCount and the container's children.
        AutoAlign();
    }

    private bool CanShowVipRewards()
    {
        // Returns false without a role, without its Lottery data or without a VIP config for
        // role.Vip; otherwise the config's m_IsOpenVipDraw decides.
        RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == roleInfo || null == roleInfo.Lottery)
        {
            return false;
        }
        VipConfig config = VipConfigProvider.Instance.GetVipConfig(roleInfo.Vip);
        if (null != config)
        {
            return config.m_IsOpenVipDraw;
        }
        return false;
    }

    /// <summary>
    /// /un
    /// </summary>
    public void HideSelf()
    {
        // Hides the window registered as Lottery through UIManager.
        UIManager.Instance.HideWindowByName("Lottery");
    }

    public void HideAward()
    {
        NGUITools.SetActive(one_awards, false);
        NGUITools.SetActive(ten_awards, false);
    }
    /// <summary>
    /// 自动水平居中对齐
    /// </summary>
    private void AutoAlign()
    {
        //获取容器的宽度
        UIWidget containerWidget = this.tableContainer.GetComponent<UIWidget>();
        // Both widths come from UIWidget components on tableContainer and itemBg; integer division
        // drops the half on odd widths.
        int containerWidth = containerWidget.width;
        //获取抽奖项背景的宽度
        UIWidget itemBgWidget = this.itemBg.GetComponent<UIWidget>();
        int itemBgWidth = itemBgWidget.width;
        //按照固定的间距计算出内容总宽度
        int realWidth = itemBgWidth * ItemCount + 35 * (ItemCount - 1);
        //首个抽奖项目相对于容器居中时的默认横坐标
        int xFirstPosition = containerWidth / 2 - itemBgWidth / 2;
        // Example: container 1000 wide, background 200, ItemCount 3. Then realWidth = 600 + 70 =
        // 670, xFirstPosition = 500 - 100 = 400, and xRealPosition = (1000 - 670) / 2 - 400 =
        // -235. The offsets are -235, 0 and 235, so the items sit 35 apart.
        int xRealPosition =(containerWidth - realWidth)/ 2 - xFirstPosition;
        UILotteryItem[] itemLogics = tableContainer.GetComponentsInChildren<UILotteryItem>();
        if (null != itemLogics && itemLogics.Length > 0)
        {
            // Items are placed in ascending lottery type order, not child order. When two children
            // share a type, only the first one found is moved.
            SortedDictionary<int, UILotteryItem> tempMap = new SortedDictionary<int, UILotteryItem>();
            foreach (UILotteryItem item in itemLogics )
            {
                int type = item.GetLotteryType();
                UILotteryItem temp = null;
                if (!tempMap.TryGetValue(type, out temp))
                {
                    tempMap.Add(type, item);
                }
            }

            foreach (KeyValuePair<int, UILotteryItem> temp in tempMap)
            {
                UILotteryItem item = temp.Value;
                Vector3 pos = item.gameObject.transform.localPosition;
                // The offset is added to each item's current local x, so items that start at the
                // same x end up evenly spaced. y rises by 30, and the two-argument Vector3 sets z
                // to 0.
                item.gameObject.transform.localPosition = new Vector3(pos.x + xRealPosition, pos.y + 30);
                //接下来一个项目的横坐标
                xRealPosition += itemBgWidth + 35;
            }
        }
    }

    /// <summary>
    /// 逻辑层执行的Tick
    /// 每秒执行一次
    /// </summary>
    private void TickLogic()
    {
        LastTickLogicTime -= UnityEngine.Time.deltaTime;
        // After a tick the overshoot is taken out of the next second: with 0.02 left and a 0.05
        // frame, the timer reaches -0.03 and resets to 0.97. An early return for a missing
        // container or no items leaves the timer at or below zero, so the check runs again next
        // frame.
        if (LastTickLogicTime <= 0.0f)
        {
            if (null == tableContainer)
            {
                return;
            }
            UILotteryItem[] itemLogics = tableContainer.GetComponentsInChildren<UILotteryItem>();
            if (null == itemLogics || itemLogics.Length <= 0)
            {
                return;
            }
            foreach(UILotteryItem item in itemLogics)
            {
                item.TickLogic();
            }
            LastTickLogicTime = 1.0f - Math.Abs(LastTickLogicTime);
        }
    }

    private bool IsVipRewards(int type)
    {
        // Type 3 is the one InitLottery filters through CanShowVipRewards, and it gets the fixed
        // VIP title in SetAwardTitle.
        return type == 3;
    }
}
