/*
 * Each Check method reads the current role from LobbyClient and publishes the show or hide state
 * of one tip; the recharge check publishes two. A true hide forces false. A missing role or
 * sub-record also gives false, and the state is still published. The methods share no state and
 * can be called in any order.
 */
using MitaTec;

/// <summary>
/// 主城按钮上的新提示：按角色数据判断是否有可领取、可抽取的内容，经 ge_systemnewtip_state_change 通知主城按钮面板。
/// hide 为 true 时直接关掉提示。
/// </summary>
public static partial class UISystemTip
{
    /// <summary>
    /// Every tip except the recharge ones goes through here, which keeps the event name and the
    /// argument order (type, then flag) in one place.
    /// </summary>
    private static void Notify(SystemNewTipType type, bool isShow)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_systemnewtip_state_change", "ui", type, isShow);
    }

    public static void CheckBagFull(bool hide)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // && short-circuits, so IsBagFull runs only on a non-null role and only when hide is
        // false.
        Notify(SystemNewTipType.Bag, !hide && null != role && role.IsBagFull());
    }

    /// <summary>
    /// 次日奖励已到时间、还未领取。
    /// </summary>
    public static void CheckNextDayAward(bool hide)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // MorrowRewardInfo is null-checked before its flags are read, and the tip needs both
        // IsActive and CanGetReward at once.
        bool isShow = !hide && null != role && null != role.MorrowRewardInfo
            && role.MorrowRewardInfo.IsActive && role.MorrowRewardInfo.CanGetReward;
        Notify(SystemNewTipType.NextDayAward, isShow);
    }

    /// <summary>
    /// 登录天数挣得的转盘次数还有没用的。
    /// </summary>
    public static void CheckLuckDraw(bool hide)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        bool isShow = false;
        if (!hide && null != role)
        {
            // Example: if the config gives 3 draws for the role's login days and 1 has been used,
            // 3 - 1 = 2 > 0 and the tip shows. When used equals or exceeds total it stays hidden.
            int total = LoginLotteryConfigProvider.Instance.GetTotalDrawLoginLotteryCount(role.SumLoginDayCount);
            isShow = total - role.UsedLoginDrawLotteryCount > 0;
        }
        Notify(SystemNewTipType.Luck_Draw, isShow);
    }

    /// <summary>
    /// 有免费抽取次数并要提醒的抽奖。
    /// </summary>
    public static void CheckLotteryFrame(bool hide)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        bool isShow = false;
        if (!hide && null != role && null != role.Lottery)
        {
            // One entry with hints on and at least one free draw is enough, so the loop stops at
            // the first match. Null entries are skipped.
            foreach (LotteryData data in role.Lottery.Values)
            {
                if (null != data && data.IsShowHint && data.CurFreeCount > 0)
                {
                    isShow = true;
                    break;
                }
            }
        }
        Notify(SystemNewTipType.Lottery_Frame, isShow);
    }

    /// <summary>
    /// 活动入口的提示：伙伴挑战还有剩余次数。
    /// </summary>
    public static void CheckActivity(bool hide)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        bool isShow = !hide && null != role && null != role.PartnerCombat && role.PartnerCombat.RemainCount > 0;
        Notify(SystemNewTipType.Activity, isShow);
    }

    /// <summary>
    /// 充值界面的按钮提示：已首充而首充奖励未领；已达到的 VIP 等级有奖励未领。经 ge_Rechagetip_state_change 通知充值界面。
    /// </summary>
    public static void CheckRechargePanel(bool hide)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        bool firstPay = false;
        bool vip = false;
        if (!hide && null != role && null != role.PaymentRebate)
        {
            // The first-pay tip needs a positive PurchasedDiamondsWithOutVipCard and an untaken
            // first-buy reward.
            firstPay = role.PaymentRebate.PurchasedDiamondsWithOutVipCard > 0 && !role.PaymentRebate.IsRewardedFirstBuy;
            // Levels 1 through role.Vip are checked. For example, Vip 3 with RewardedVipLevel {1,
            // 3} finds 2 missing and sets vip. Vip 0 runs no iteration, so vip stays false.
            for (int level = 1; level <= role.Vip; ++level)
            {
                if (!role.PaymentRebate.RewardedVipLevel.Contains(level))
                {
                    vip = true;
                    break;
                }
            }
        }
        // Both panels are published on every call, so a true hide clears both of them.
        LogicForGfxThread.EventForGfx.Publish("ge_Rechagetip_state_change", "ui", SystemNewTipType.RechargePanel, firstPay);
        LogicForGfxThread.EventForGfx.Publish("ge_Rechagetip_state_change", "ui", SystemNewTipType.RechargeVipPanel, vip);
    }
}
