/*
 * Fills a player-info panel section with the first partner from an arena snapshot: rank offset,
 * name, portrait, cooldown, inherit percentages, fighting score, four skill icons and up to five
 * appended attributes. Init shows the has-partner or none container, then reads PartnerConfig,
 * NpcConfig and PartnerLevelUpConfig by the partner's id and AdditionLevel. It passes the id and
 * skill stage to SetSkillInfo, and a locally built PartnerInfo's appended-attribute id to
 * SetLeftAppendAttr.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UIPlayerInfoPartner : UIBase
{
    public GameObject goContainerHas;
    public GameObject goContainerNone;
    public UISprite spPartnerPortrait;
    public UISprite spRankColor;
    public UILabel lblPartnerName;
    public UILabel lblRankOffset;
    public UILabel lblPartnerFighting;
    public UILabel lblPartnerCd;
    public UILabel lblInheritAttack;
    public UILabel lblInheritDefence;
    public UILabel[] lblAppendAttrArr = new UILabel[5] { null, null, null, null, null };

    public UISprite[] spSkillLifts = new UISprite[4] { null, null, null, null };
    public UISprite[] spSkillLocks = new UISprite[4] { null, null, null, null };

    public Color AshColor = Color.gray;
    public Color WhiteColor = Color.white;

    /// <summary>
    /// Indexed by AdditionLevel - 1, so levels 1 to 9 map to a bonus. For example, level 6 reads
    /// index 5 and shows "+2", while a 0 entry hides the label.
    /// </summary>
    private int[] RankOffset =new int[]{0,0,1,0,1,2,0,1,2};

    internal void Init(List<ArenaPartnerInfo> partners,int partnerScore)
    {
        bool haspartner = partners.Count > 0 ? true : false;
        if (goContainerHas != null)
        {
            NGUITools.SetActive(goContainerHas, haspartner);
        }
        if (goContainerNone != null)
        {
            NGUITools.SetActive(goContainerNone, !haspartner);
        }
 
        // Only partners[0] is displayed; further entries are ignored.
        if (haspartner) {
            ArenaPartnerInfo partner = partners[0];
            // Levels above the table length skip this block and leave the label's active state as
            // it was.
            if (partner.AdditionLevel <= RankOffset.Length)
            {
                if (RankOffset[partner.AdditionLevel-1] == 0)
                {
                    if (lblRankOffset != null)
                    {
                        NGUITools.SetActive(lblRankOffset.gameObject, false);
                    }
                }
                else
                {
                    if (lblRankOffset != null)
                    {
                        NGUITools.SetActive(lblRankOffset.gameObject, true);
                        lblRankOffset.text = "+" + RankOffset[partner.AdditionLevel-1];
                    }
                }
            }
             
            PartnerConfig partnerConfig = PartnerConfigProvider.Instance.GetPartnerConfig(partner.id);
            // Name and portrait are written only when the cooldown label exists, since both sit
            // inside this check.
            if (partnerConfig != null && lblPartnerCd!=null)
            {
                NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(partnerConfig.LinkId);
                if (npcConfig !=null)
                {
                    if (lblPartnerName!=null)
                    {
                        lblPartnerName.text = Dict.Get(npcConfig.m_Name);
                    }
                    if (spPartnerPortrait !=null)
                    {
                        spPartnerPortrait.spriteName = npcConfig.m_Portrait;
                    }

                }
                lblPartnerCd.text = partnerConfig.CoolDown.ToString()+"s";
            }
            PartnerLevelUpConfig nextLvConfig = PartnerLevelUpConfigProvider.Instance.GetPartnerLevelUpConfig(partner.AdditionLevel);
            if (nextLvConfig != null)
            {
                if (null!=spRankColor)
                {
                    spRankColor.spriteName = nextLvConfig.FrameSpriteName;
                }
                if (null != lblPartnerName)
                {
                    lblPartnerName.color = Color.white;
                }
                // The rank colour string is prepended to whatever name the NpcConfig step wrote,
                // or to the label's existing text if that step did not run.
                lblPartnerName.text = nextLvConfig.RankColor+lblPartnerName.text;
                if (null != lblRankOffset)
                {
                    // Replaces the "+N" text set above with the rank name, but keeps the
                    // visibility chosen from RankOffset.
                    lblRankOffset.text = nextLvConfig.RankColor+nextLvConfig.PartnerRank;
                }
            }  
            
            PartnerInfo local = new PartnerInfo(partnerConfig);
            local.CurAdditionLevel = partner.AdditionLevel;
            local.CurSkillStage = partner.SkillStage;
            // The fraction is multiplied by 100 and suffixed with "%", so 0.25 reads "25%".
            float attackOffset = local.GetInheritAttackAttrPercent();
            if (lblInheritAttack != null) lblInheritAttack.text = attackOffset*100+"%";

            float defenceOffset = local.GetInheritDefenceAttrPercent();
            if (lblInheritDefence != null)
            {
                lblInheritDefence.text = defenceOffset*100 + "%";
            }
           
            if (lblPartnerFighting != null )
            {
                // partnerScore comes from the caller and is shown with a leading plus sign.
                lblPartnerFighting.text = "+"+partnerScore;
            }

            SetSkillInfo(partner.id, partner.SkillStage);

            SetLeftAppendAttr(local.GetAppendAttrConfigId());

        }
    }

    /// <summary>
    /// Shows one appended-attribute line per label, in order. Labels past the end of the list, or
    /// whose string is empty, are hidden. If GetAppendProperty returns null, every label keeps its
    /// previous text and visibility.
    /// </summary>
    public void SetLeftAppendAttr(int appendAttrId)
    {
        List<string> attrs = UIAppendAttrManager.Instance.GetAppendProperty(appendAttrId, null);
        if (attrs!=null)
        {
            for (int i = 0; i < lblAppendAttrArr.Length;i++ )
            {
                if (i < attrs.Count && !string.IsNullOrEmpty(attrs[i]))
                {
                    string attr = attrs[i];

                    if (lblAppendAttrArr[i] != null)
                    {
                        lblAppendAttrArr[i].text = attr;
                    }

                    NGUITools.SetActive(lblAppendAttrArr[i].gameObject, true);
                }
                else
                {
                    if (lblAppendAttrArr[i] != null)
                    {
                        NGUITools.SetActive(lblAppendAttrArr[i].gameObject, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the partner's skill atlas and assigns Icon0 to Icon3 to the four skill sprites. Slots
    /// below stage are drawn in WhiteColor with the lock hidden, and the rest in AshColor with the
    /// lock shown. For example, stage 2 lights slots 0 and 1 and locks 2 and 3. A missing atlas
    /// prefab leaves the sprites with a null atlas.
    /// </summary>
    public void SetSkillInfo(int parterId, int stage)
    {       
        PartnerConfig  config = PartnerConfigProvider.Instance.GetPartnerConfig(parterId);
        if (config != null)
        {
            List<string> AtlasIcons = new List<string>();
            AtlasIcons.Add(config.Icon0);
            AtlasIcons.Add(config.Icon1);
            AtlasIcons.Add(config.Icon2);
            AtlasIcons.Add(config.Icon3);
            UIAtlas atlas = null;
            GameObject goAtlas = ResourceSystem.GetSharedResource(config.AtlasPath) as GameObject;
            if (goAtlas != null)
            {
                atlas = goAtlas.GetComponent<UIAtlas>();
            }
            for (int i = 0; i < spSkillLifts.Length; i++)
            {
                if (null != spSkillLifts[i] && i < AtlasIcons.Count)
                {
                    spSkillLifts[i].atlas = atlas;
                    spSkillLifts[i].spriteName = AtlasIcons[i];
                }

                if (stage >= (i + 1))
                {
                    spSkillLifts[i].color = WhiteColor;
                    if (spSkillLocks[i]!=null)
                    {
                        NGUITools.SetActive(spSkillLocks[i].gameObject, false);
                    }
                }
                else
                {
                    spSkillLifts[i].color = AshColor;
                    // The lock is activated only when it is currently inactive.
                    if (null!= spSkillLocks[i] && !NGUITools.GetActive(spSkillLocks[i].gameObject) )
                    {
                        NGUITools.SetActive(spSkillLocks[i].gameObject, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the appended-attribute fighting score for the current role, floored to an int, or 0
    /// when there is no role or no self info.
    /// </summary>
    private int GetPartnerFighting(int partnerAttrId)
    {
        float partnerFighting = 0.0f;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            CharacterInfo characterInfo = role.GetPlayerSelfInfo();
            if (characterInfo != null)
            {
                partnerFighting = AttrCalculateUtility.CalculateAppendAttrFightingScore(characterInfo, partnerAttrId);
            }
           
        }
        return Mathf.FloorToInt(partnerFighting);
    }
}
