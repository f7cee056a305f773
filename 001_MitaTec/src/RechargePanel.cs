/*
 * Recharge panel that lists goods to buy and shows the player's VIP progress. On start, on a
 * buy-result or refresh event, or when a half-second poll sees PurchasedDiamonds rise, it rebuilds
 * the goods grid and redraws the VIP header. The goods come from Recharge.yueKaList matched
 * against payment configs. Grid cells are pooled: ClearItem hides them all and rewinds the cursor,
 * then GetGcObject hands them out again in order and creates new ones only when the pool runs
 * short. Frame timers in UpdateImpl re-arm the shared purchase flag and the manual-check button.
 */
#region 命名空间

using MitaTec;
using System;
using System.Collections.Generic;
using UnityEngine;

#endregion

public class RechargePanel : UIBase
{
    #region Api和变量定义

    /// <summary>
    /// Seconds counted toward re-arming m_canManual. The timer runs all the time and a click does
    /// not reset it, so after a click the button works again within at most 3 seconds.
    /// </summary>
    public float m_btnManual = 1.0f;
    public bool m_canManual = true;

    public UILabel curLevel;
    public UILabel nextLevel;
    public UILabel needDiamond;
    public UIGrid grid;
    public UILabel ulVipExp;
    public UISprite head;
    private RoleInfo role;
    public GameObject nextLevelArea;
    public UISlider slider;

    /// <summary>
    /// Purchased-diamond total at the last header redraw; UpdateImpl compares the role's total
    /// against it to detect new purchases.
    /// </summary>
    private float curVipExp;
    /// <summary>
    /// Pooled grid cells, reused in list order; m_IdxGcList is the index of the next cell to hand
    /// out.
    /// </summary>
    List<GameObject> m_GcList = new List<GameObject>();
    private int m_IdxGcList;
    private float time;


    /// <summary>
    /// Seconds since m_canBuy was last re-armed.
    /// </summary>
    private float m_canBuyTime;
    /// <summary>
    /// Static, so every panel instance shares it; UpdateImpl sets it back to true every
    /// m_buyPerTime seconds.
    /// </summary>
    public static bool m_canBuy = true;
    public static float m_buyPerTime = 3.0f;

    // 手动校验
    public GameObject m_GoBtnManual;

    #endregion
    //----------------------------------------------------------------------------------------------
    #region //--------事件--------
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();

            // The role is read once here, and every later read of VIP level and purchases goes
            // through this reference.
            role = LobbyClient.Instance.CurrentRole;

            // 手动校验
            if (m_GoBtnManual != null)
            {
                // The manual-check button is shown only for this one channel id and hidden for all
                // others; nothing happens when the button is not assigned.
                if (UIDataCache.Instance.m_channelid == "2010131003")
                {
                    NGUITools.SetActive(m_GoBtnManual, true);
                }
                else
                {
                    NGUITools.SetActive(m_GoBtnManual, false);
                }
            }
        }
        catch (Exception ex)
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
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    #endregion
    //----------------------------------------------------------------------------------------------

    private void AddSubscribe()
    {
        // Each token goes into m_EventList so UnSubscribe can remove it later; a null token is not
        // stored.
        object token = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (token != null) m_EventList.Add(token);

        token = LogicForGfxThread.EventForGfx.Subscribe("ge_buyGoods_result", "ui", BuyGoodsResultHandler);
        if (token != null) m_EventList.Add(token);
        // A refresh request is handled exactly like a buy result.
        token = LogicForGfxThread.EventForGfx.Subscribe("ge_refresh_panel", "ui", BuyGoodsResultHandler);
        if (token != null) m_EventList.Add(token);
    }

    private void BuyGoodsResultHandler()
    {
        try
        {
            InitPanel();
            InitTitle();
            CheckVipMedalNewTip();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void CheckVipMedalNewTip()
    {
        // 刷新VIP奖励、赞助功能的提示
        DFMUtils.Instance.CheckGamePokeyNewTip();
    }

    protected override void StartImpl()
    {
        try
        {
            InitPanel();
            InitTitle();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        try
        {
            time += RealTime.deltaTime;
            if (time > 0.5f)
            {
                // Only an increase triggers a redraw. InitTitle stores the new total in curVipExp,
                // so the same total never redraws twice.
                if (curVipExp < role.PaymentRebate.PurchasedDiamonds)
                {
                    curVipExp = role.PaymentRebate.PurchasedDiamonds;

                    InitPanel();
                    InitTitle();

                    CheckVipMedalNewTip();
                }
                // The poll timer restarts whether or not a redraw happened, so the check runs
                // about every 0.5 seconds.
                time = 0.0f;
            }

            m_canBuyTime += RealTime.deltaTime;
            if (m_canBuyTime > m_buyPerTime)
            {
                m_canBuy = true;
                m_canBuyTime = 0.0f;
            }

            m_btnManual += RealTime.deltaTime;
            if (m_btnManual > 3.0f)
            {
                m_canManual = true;
                m_btnManual = 0.0f;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            InitTitle();
            // Enabling the panel re-arms the manual-check button at once, without waiting for the
            // timer.
            m_canManual = true;
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }


    /// <summary>
    /// For each entry in Recharge.yueKaList it searches payment configs with ids 1 to
    /// GetPaymentConfigCount(). The first config whose RegisterId equals the entry's
    /// goodsRegisterId gives the entry its Type and one grid cell. An entry with no matching config
    /// gets no cell, so the grid can hold fewer cells than the list has entries.
    /// </summary>
    private void InitPanel()
    {
        ClearItem();

        int i = 0;
        PaymentConfig pg;
        for (; i < Recharge.yueKaList.Count; i++)
        {
            for (int j = 1; j <= PaymentConfigProvider.Instance.GetPaymentConfigCount(); j++)
            {
                pg = PaymentConfigProvider.Instance.GetPaymentConfig(j);
                if (pg.RegisterId == Recharge.yueKaList[i].goodsRegisterId)
                {
                    Recharge.yueKaList[i].type = pg.Type;
                    AddItem(pg, Recharge.yueKaList[i]);
                    break;
                }
            }
        }
    }

    private void InitTitle()
    {
        // Without a role nothing in the header changes, and curVipExp keeps its old value.
        if (role == null) return;

        PlayerConfig pc;

        if (head != null)
        {
            pc = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
            if (pc != null)
            {
                head.spriteName = pc.m_Portrait;
            }
        }

        if (curLevel != null)
        {
            curLevel.text = role.Vip.ToString();
        }

        // nextId is capped at the top level, GetVipConfigCount() - 1. Example: with 16 configs
        // (levels 0 to 15), VIP 3 gives 4, and VIP 15 stays 15.
        int nextId = (role.Vip + 1) <= VipConfigProvider.Instance.GetVipConfigCount() - 1 ? role.Vip + 1 : role.Vip;
        if (curLevel != null)
        {
            nextLevel.text = nextId.ToString();
        }

        // 需要判断是否满级
        if (role.Vip >= VipConfigProvider.Instance.GetVipConfigCount() - 1)
        {
            // At the top level the next-level area is hidden and the bar shows full, with the
            // purchased total as both numerator and denominator.
            NGUITools.SetActive(nextLevelArea, false);
            slider.value = 1.0f;
            ulVipExp.text = role.PaymentRebate.PurchasedDiamonds.ToString() + "/" + role.PaymentRebate.PurchasedDiamonds.ToString();
        }
        else
        {
            NGUITools.SetActive(nextLevelArea, true);

            // 只用把当前的vip经验值，和下一级的 m_DiamondsRequired相减，就能算出来还需要多少。
            int unLockDiamonds = 0;
            // The unlock target is the next level's m_DiamondsRequired. Example: with 300
            // required and 120 bought, the label shows 180 still needed and the slider sits at
            // 0.4.
            unLockDiamonds += VipConfigProvider.Instance.GetVipConfig(nextId).m_DiamondsRequired;
            if (needDiamond != null && ulVipExp != null && slider != null)
            {
                needDiamond.text = (unLockDiamonds - role.PaymentRebate.PurchasedDiamonds).ToString();
                ulVipExp.text = role.PaymentRebate.PurchasedDiamonds.ToString() + "/" + unLockDiamonds.ToString();

                float slidePro = (float)role.PaymentRebate.PurchasedDiamonds / unLockDiamonds;

                slider.value = slidePro;
            }
        }

        // Keeping curVipExp in step here stops UpdateImpl's poll from redrawing again for a total
        // that is already shown.
        curVipExp = role.PaymentRebate.PurchasedDiamonds;
    }

    private void AddItem(PaymentConfig pg, RechargeDataJson rdj)
    {
        // A cell without a RechargeItem component stays visible but is not filled in; the grid is
        // flagged for layout after every added cell.
        GameObject item = GetGcObject();
        if (item != null)
        {
            RechargeItem ricpn = item.GetComponent<RechargeItem>();
            if (ricpn != null)
            {
                ricpn.InitInfo(pg, rdj);
            }
        }
        GridSortGod();
    }

    private GameObject GetGcObject()
    {
        GameObject item = null;

        // A pooled cell is reused while the cursor is inside the list. Otherwise a new copy of the
        // cell prefab is created under the grid and added to the pool.
        if (m_IdxGcList < m_GcList.Count)
        {
            item = m_GcList[m_IdxGcList];
        }
        else
        {
            item = ResourceSystem.GetSharedResource("UI/Recharge/2Recharge_Zuan_Cell") as GameObject;
            // Without a grid the loaded prefab is returned as it is, and the cursor and the pool
            // stay unchanged.
            if (grid == null) return item;
            item = NGUITools.AddChild(grid.gameObject, item);
            m_GcList.Add(item);
        }

        m_IdxGcList++;
        NGUITools.SetActive(item, true);
        return item;
    }

    public void ClearItem()
    {
        // Cells are hidden, not destroyed, and the loop stops at the first null entry.
        for (int i = 0; i < m_GcList.Count; ++i)
        {
            if (m_GcList[i] == null) break;
            NGUITools.SetActive(m_GcList[i], false);
        }
        m_IdxGcList = 0;
    }

    private void GridSortGod()
    {
        if (grid != null)
        {
            // GetComponent runs on grid itself, so ug is that same UIGrid; repositionNow asks it
            // to lay out its children on its next update.
            UIGrid ug = grid.GetComponent<UIGrid>();
            if (ug != null)
            {
                ug.repositionNow = true;
            }
        }
    }

    public void ManualOfAccountsReceivable()
    {
        // The flag blocks repeat requests until UpdateImpl or OnEnableImpl re-arms it; the request
        // carries the role's Guid as a string.
        if (m_canManual)
        {
            m_canManual = false;

            PRIBEVIAConnector.orderPatchForYYB(role.Guid.ToString());
        }
    }
}
