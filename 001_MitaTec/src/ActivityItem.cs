/*
 * Shows one entry in a recharge activity list. InitItem stores the slot index and activity type,
 * then searches the current role's config list for that type and shows the Describe text of the
 * first entry whose Group equals id. Clicking shows the selection marker and publishes a
 * "click_activity_recharge" event with the stored index and type.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;
using System;


public class ActivityItem : UIBase
{
    public UISprite chose;
    public UILabel m_name;
    public int m_GroupId;
    private ActivityRechargeType m_Type;

    public ActivityRechargeType Type
    {
        set { m_Type = value; }
        get { return m_Type; }
    }
    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
    }

    public void InitItem(int index, int id, ActivityRechargeType type)
    {
        // The index, not id, is stored here, so OnClick sends the slot position rather than the
        // config group.
        m_GroupId = index;
        m_Type = type;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // With no current role, the label keeps its previous text.
        if (null != role)
        {
            switch (type)
            {
                case ActivityRechargeType.Normal:
                    List<PaymentRebateConfig> tempPay = role.PaymentRebate.GetAllConfig();
                    for (int i = 0; i < tempPay.Count; i++)
                    {
                        // Only the first matching group sets the label; if none matches, the text
                        // stays unchanged.
                        if (tempPay[i].Group == id)
                        {
                            m_name.text = tempPay[i].Describe;
                            break;
                        }
                    }

                    break;
                case ActivityRechargeType.Daily:
                    List<EverydayFirstPayConfig> tempDayPay = role.EveryDayFirstPayActivity.ConfigList;
                    for (int i = 0; i < tempDayPay.Count; i++)
                    {
                        if (tempDayPay[i].Group == id)
                        {
                            m_name.text = tempDayPay[i].Describe;
                            break;
                        }
                    }
                    break;
            }
        }
    }

    public void SelectTheItem(bool select)
    {
        // A missing marker sprite is skipped.
        if (chose != null)
        {
            NGUITools.SetActive(chose.gameObject, select);
        }
    }

    void OnClick()
    {
        SelectTheItem(true);
        LogicForGfxThread.EventForGfx.Publish("click_activity_recharge", "recharge", m_GroupId, m_Type);
    }
}
