/*
 * Shows one partner's portrait and rank frame in an NGUI slot, and remembers the partner's id so
 * that a click can pass it to the enclosing UIPartnerPanel. SetPlayedPartner fills the slot from
 * configs looked up by the partner's LinkId and CurAdditionLevel. ResetPartnerSlot restores the
 * empty look and clears the id. An id of c_None (-1) marks an empty slot, which ignores clicks.
 */
using UnityEngine;
using MitaTec;

public class UIPartnerPortrait : MonoBehaviour
{
    private const int c_None = -1;
    private const string c_OriginalRank = "SEquipFrame1";
    public UISprite spPortrait;
    public UISprite spPartnerRank;
    public GameObject goSelectedFlag;

    /// <summary>
    /// Stays -1 until SetPlayedPartner receives a non-null info, and GetPartnerId returns it
    /// unchanged.
    /// </summary>
    private int m_PartnerId = c_None;

    internal void SetPlayedPartner(PartnerInfo info)
    {
        if (info == null)
        {
            return;
        }

        // The id is stored before the config lookups, so the slot still becomes clickable when
        // either config is missing, even though the old sprites stay.
        m_PartnerId = info.Id;

        NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(info.LinkId);
        if (null != npcConfig)
        {
            // 设置头像
            if (null != spPortrait)
            {
                spPortrait.spriteName = npcConfig.m_Portrait;
            }
        }

        PartnerLevelUpConfig partnerLevelUpConfig = PartnerLevelUpConfigProvider.Instance.GetPartnerLevelUpConfig(info.CurAdditionLevel);
        if (null != partnerLevelUpConfig)
        {
            // 设置顶级
            if (null != spPartnerRank)
            {
                spPartnerRank.spriteName = partnerLevelUpConfig.FrameSpriteName;

                // The button's normalSprite is kept in step with spriteName so that the button's
                // normal state shows the same frame.
                UIButton btn = spPartnerRank.GetComponent<UIButton>();
                if (null != btn)
                {
                    btn.normalSprite = partnerLevelUpConfig.FrameSpriteName;
                }
            }
        }
    }

    internal void ResetPartnerSlot()
    {
        // 重置头像设置
        if (null != spPortrait)
        {
            spPortrait.spriteName = string.Empty;
        }

        // 重置顶级
        if (null != spPartnerRank)
        {
            // Restores the default frame on both the sprite and its button, mirroring
            // SetPlayedPartner.
            spPartnerRank.spriteName = c_OriginalRank;

            UIButton btn = spPartnerRank.GetComponent<UIButton>();
            if (null != btn)
            {
                btn.normalSprite = c_OriginalRank;
            }
        }

        m_PartnerId = c_None;

        // Only reset hides the selection flag; SetPlayedPartner leaves it as it was.
        SetPartnerSelected(false);
    }

    internal void SetPartnerSelected(bool selected)
    {
        if (null != goSelectedFlag)
        {
            NGUITools.SetActive(goSelectedFlag, selected);
        }
    }

    internal int GetPartnerId()
    {
        return m_PartnerId;
    }

    void OnClick()
    {
        // Empty slots do nothing. Otherwise the nearest UIPartnerPanel among the parents is told
        // which partner to display.
        if (m_PartnerId != c_None)
        {
            UIPartnerPanel partnerPanel = NGUITools.FindInParents<UIPartnerPanel>(gameObject);
            if (partnerPanel != null)
            {
                partnerPanel.SetPartnerInfo(m_PartnerId);
            }
        }
    }
}
