/*
 * Fills in a before-and-after comparison of a partner whose addition level has just risen.
 * SetStrengthenResultInfo reads the current values from PartnerInfo and gets the previous ones in
 * two ways. For the inherit percentages and the rank frame it passes the level minus one. For the
 * append attributes it reads the configured AttrAppendList one entry back. Nothing is drawn at
 * level 1 or below, because no earlier level exists to compare against.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

/// <summary>
/// 伙伴强化结果界面
/// </summary>
public class UIPartnerStrengthenResult : MonoBehaviour {
    /// <summary>
    /// 附加属性的最大个数
    /// </summary>
    private const int c_AppendAttrNumMax = 5;

    //强化后
    public UISprite spCurPortrait;

    public UILabel lblCurPartnerName;

    public UISprite spCurRankColor;

    public UILabel lblCurRankOffset;

    public UILabel lblCurrentInheritAttack;

    public UILabel lblCurrentInheritDefence;

    /// <summary>
    /// Each array fixes how many attribute lines can show, because SetStrengthenAttr loops over the
    /// array's length and ignores any strings past it.
    /// </summary>
    public UILabel[] lblCurrentAppendAttrArr = new UILabel[c_AppendAttrNumMax];

    //强化前
    public UISprite spPrePortrait;

    public UILabel lblPrePartnerName;

    public UISprite spPreRankColor;

    public UILabel lblPreRankOffset;

    public UILabel lblPreInheritAttack;

    public UILabel lblPreInheritDefence;

    public UILabel[] lblPreAppendAttrArr = new UILabel[c_AppendAttrNumMax];

    internal void SetStrengthenResultInfo(PartnerInfo info) {
        // The early return leaves every label with whatever it showed before.
        if (null == info || info.CurAdditionLevel <= 1)
            return;

        float inheritAttackPercent = info.GetInheritAttackAttrPercent();
        if(lblCurrentInheritAttack != null)
            lblCurrentInheritAttack.text = (inheritAttackPercent * 100f) + "%";

        float inheritDefencePrecent = info.GetInheritDefenceAttrPercent();
        if (lblCurrentInheritDefence != null)
            lblCurrentInheritDefence.text = (inheritDefencePrecent * 100f) + "%";

        // The same getters, given an explicit level of CurAdditionLevel - 1, return the previous
        // level's values.
        inheritAttackPercent = info.GetInheritAttackAttrPercent(info.CurAdditionLevel - 1);
        if(lblPreInheritAttack != null)
            lblPreInheritAttack.text = (inheritAttackPercent * 100f) + "%";

        inheritDefencePrecent = info.GetInheritDefenceAttrPercent(info.CurAdditionLevel - 1);
        if(lblPreInheritDefence != null)
            lblPreInheritDefence.text = (inheritDefencePrecent * 100f) + "%";

        PartnerConfig partnerConfig = PartnerConfigProvider.Instance.GetPartnerConfig(info.Id);
        //当前加成等级
        int appendAttrId = info.GetAppendAttrConfigId();
        SetStrengthenAttr(appendAttrId, lblCurrentAppendAttrArr);
        
        //上一等级的数据
        if(null != partnerConfig && (info.CurAdditionLevel - 2) >= 0 && partnerConfig.AttrAppendList.Count > (info.CurAdditionLevel - 2)) {
            int preAppendAttrId = partnerConfig.AttrAppendList[info.CurAdditionLevel - 2];
            SetStrengthenAttr(preAppendAttrId, lblPreAppendAttrArr);
        }

        // A deltaLevel of -1 makes the rank frame and colour come from the previous level's
        // config. The portrait and name are the same for both sides.
        SetPortraitAndFrame(info, spPrePortrait, lblPrePartnerName, spPreRankColor, lblPreRankOffset, -1);
        SetPortraitAndFrame(info, spCurPortrait, lblCurPartnerName, spCurRankColor, lblCurRankOffset);
    }

    private void SetStrengthenAttr(int appendAttrId, UILabel[] lblAppendAttrArr) {
        if (null == lblAppendAttrArr)
            return;

        List<string> strAppendAttrList = UIAppendAttrManager.Instance.GetAppendProperty(appendAttrId, null);
        if (null != strAppendAttrList) {
            // Label slot i is shown with string i when that string exists and is non-empty, and it
            // is hidden otherwise. For example, 3 strings and 5 labels show slots 0 to 2 and hide
            // slots 3 and 4. A null list changes nothing.
            for (int i = 0; i < lblAppendAttrArr.Length; ++i) {
                if (i < strAppendAttrList.Count && !string.IsNullOrEmpty(strAppendAttrList[i])) {
                    string lblContent = strAppendAttrList[i];

                    if (lblAppendAttrArr[i] != null) {
                        lblAppendAttrArr[i].text = lblContent;
                        NGUITools.SetActive(lblAppendAttrArr[i].gameObject, true);
                    }
                } else {
                    if (lblAppendAttrArr[i] != null) {
                        NGUITools.SetActive(lblAppendAttrArr[i].gameObject, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 设置伙伴的头像和品阶框
    /// deltaLevel用来显示品阶，默认为0表示当前等级，可直接设置为-1显示上一等级
    /// </summary>
    private void SetPortraitAndFrame(PartnerInfo info, UISprite spPortrait, UILabel lblPartnerName, UISprite spRankColor, UILabel lblRankOffset, int deltaLevel = 0) {
        if (null == info)
            return;

        NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(info.LinkId);
        string partnerName;
        // Without an NPC config the name label keeps its earlier text, and the rank colour below
        // is prefixed onto that text.
        if (null != npcConfig) {
            partnerName = Dict.Get(npcConfig.m_Name);
            if (null != lblPartnerName) {
                lblPartnerName.text = partnerName;
            }
            if (null != spPortrait) {
                spPortrait.spriteName = npcConfig.m_Portrait;
            }
        }

        PartnerLevelUpConfig partnerLevelUpConfig = PartnerLevelUpConfigProvider.Instance.GetPartnerLevelUpConfig(info.CurAdditionLevel + deltaLevel);
        if (null != partnerLevelUpConfig) {
            //Frame
            if (null != spRankColor) {
                spRankColor.spriteName = partnerLevelUpConfig.FrameSpriteName;
            }
            //Color
            if (null != lblRankOffset) {
                if(!NGUITools.GetActive(lblRankOffset.gameObject))
                    NGUITools.SetActive(lblRankOffset.gameObject, true);
                // RankColor is plain text placed before the rank string, so it acts as an inline
                // colour prefix.
                lblRankOffset.text = partnerLevelUpConfig.RankColor + partnerLevelUpConfig.PartnerRank;
            }
            //Name Color
            if (null != lblPartnerName) {
                // The colour is prefixed onto the text the label holds at this point. When the NPC
                // config was found, that text is the name set just above in this call.
                lblPartnerName.text = partnerLevelUpConfig.RankColor + lblPartnerName.text;
            }
        }
    }

    public void OnCloseButtonClick() { 
        // Closing hides the window by the registered name "PartnerStrengthenResult".
        UIManager.Instance.HideWindowByName("PartnerStrengthenResult");
    }
}
