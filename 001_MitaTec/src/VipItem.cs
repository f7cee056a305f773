/*
 * One VIP level tab in the VIP panel. It shows its level, a selection mark, and a child named
 * "Tip". The tip is visible when the role has reached the level but the level is not in the role's
 * rewarded list; this check runs on enable and about once a second. A click selects the tab and
 * publishes click_vip_recharge with the level, which VipPanel handles.
 */
#region 命名空间

using MitaTec;
using UnityEngine;

#endregion

public class VipItem : UIBase
{
    public UILabel level;
    public UISprite chose;
    public int vipLevel;

    /// <summary>
    /// Starts at the threshold, so the first update already runs the check.
    /// </summary>
    float m_tickTime = 1.0f;
    

    #region 系统函数

    protected override void StartImpl()
    {
    }

    protected override void OnEnableImpl()
    {
        CheckCanRewardVip();
    }

    protected override void UpdateImpl()
    {
        m_tickTime += RealTime.deltaTime;
        if (m_tickTime > 1.0f)
        {
            m_tickTime = 0.0f;
            CheckCanRewardVip();
        }
    }

    #endregion

    #region 自定义函数

    private void CheckCanRewardVip()
    {
        bool canAward = false;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (!role.PaymentRebate.RewardedVipLevel.Contains(vipLevel) && vipLevel <= role.Vip)
        {
            canAward = true;
        }
        Transform tip = base.transform.Find("Tip");
        if (tip == null)
        {
            return;
        }
        NGUITools.SetActive(tip.gameObject, canAward);
    }

    public void InitLevel(int lv)
    {
        if (level != null)
        {
            level.text = lv.ToString();
            vipLevel = lv;
        }
    }

    public void SelectTheItem(bool select)
    {
        if (chose == null)
            return;

        NGUITools.SetActive(chose.gameObject, select);
    }

    private void OnClick()
    {
        SelectTheItem(true);
        LogicForGfxThread.EventForGfx.Publish("click_vip_recharge", "recharge", vipLevel);
    }

    #endregion
}
