using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// Partner window: each time it opens, its portraits show the role's partners in the order the role
/// holds them (the portraits past the last partner are reset); the chosen partner, or the first one when
/// the chosen one is gone, is marked and shown in the partner detail. A click on a portrait chooses it.
/// </summary>
public class UIPartnerPanel : UIBase
{
    private const int c_None = -1;
    public UIPartnerInfo partnerInfo;

    private int m_CurPartnerId = c_None;

    protected override void OnEnableImpl()
    {
        RefreshPartners();
    }

    private void RefreshPartners()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        List<PartnerInfo> partners = (null != role && null != role.PartnerStateInfo) ? role.PartnerStateInfo.GetAllPartners() : new List<PartnerInfo>();
        UIPartnerPortrait[] portraits = GetComponentsInChildren<UIPartnerPortrait>(true);
        for (int i = 0; i < portraits.Length; i++)
        {
            if (i < partners.Count)
            {
                portraits[i].SetPlayedPartner(partners[i]);
            }
            else
            {
                portraits[i].ResetPartnerSlot();
            }
        }
        if (null == role || !role.PartnerStateInfo.IsHavePartner(m_CurPartnerId))
        {
            m_CurPartnerId = partners.Count > 0 ? partners[0].Id : c_None;
        }
        if (null != partnerInfo)
        {
            NGUITools.SetActive(partnerInfo.gameObject, m_CurPartnerId != c_None);
        }
        if (m_CurPartnerId != c_None)
        {
            SetPartnerInfo(m_CurPartnerId);
        }
    }

    internal void SetPartnerInfo(int partnerId)
    {
        m_CurPartnerId = partnerId;
        UIPartnerPortrait[] portraits = GetComponentsInChildren<UIPartnerPortrait>();
        for (int i = 0; i < portraits.Length; i++)
        {
            portraits[i].SetPartnerSelected(portraits[i].GetPartnerId() == partnerId);
        }
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != partnerInfo && null != role && null != role.PartnerStateInfo)
        {
            partnerInfo.SetPartnerInfo(role.PartnerStateInfo.GetPartnerInfoById(partnerId));
        }
    }

    public void OnCloseButtonClick()
    {
        UIManager.Instance.HideWindowByName("Partner");
    }
}
