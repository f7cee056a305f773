/*
 * Shows the player's talent cards. Init switches between the has-talent and none containers, shows
 * one icon per card up to the icon count, and builds a TalentCard for each slot into m_talents.
 * The first non-null card is shown in the detail view. Four toggle handlers map to indexes 0 to 3
 * and redisplay the card at that index from the same m_talents list Init filled.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using System;

public class UIPlayerInfoTalent : UIBase
{
    public GameObject goContainerHas;
    public GameObject goContainerNone;

    public TanlentCardInfoBig scriptTalentInfo;

    public GameObject[] goIcons = new GameObject[4] { null, null, null, null };
    public UIToggle[] toggles = new UIToggle[4]{null,null,null,null};
    private List<TalentCard> m_talents = new List<TalentCard>();

    internal void Init(List<TalentCardInfo> talents)
    {
        bool hasTalent = talents.Count > 0 ? true : false;
        if (goContainerHas != null)
        {
            NGUITools.SetActive(goContainerHas, hasTalent);
        }
        if (goContainerNone != null)
        {
            NGUITools.SetActive(goContainerNone, !hasTalent);
        }
        if (hasTalent)
        {
            //隐藏未开启天赋图标
            for (int i = 0; i < goIcons.Length; i++)
            {
                // Icons beyond the number of cards are hidden, so two cards leave goIcons[2] and
                // goIcons[3] inactive.
                if (i < talents.Count)
                {
                    NGUITools.SetActive(goIcons[i], true);
                }
                else
                {
                    NGUITools.SetActive(goIcons[i], false);
                }
            }

            //显示已开启天赋
            for (int i = 0; i < talents.Count; i++)
            {
                // Every slot gets an entry in m_talents so it lines up with the toggle indexes;
                // empty slots and cards GetTalentCard cannot build are null, which InitData ignores.
                if (talents[i].ItemId > 0)
                {
                    m_talents.Add(GetTalentCard(talents[i]));
                }
                else
                {
                    m_talents.Add(null);
                }

                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, goIcons[i], talents[i].ItemId, -1);
            }
            //默认显示
            if (m_talents.Count > 0)
            {
                // The first filled card is shown in the detail view by default.
                InitData(m_talents.Find(card => card != null));
            }
        }
    }

    /// <summary>
    /// Returns null when the ItemId has no ItemConfig. Otherwise it builds a fresh ItemDataInfo
    /// carrying the card's guid, id, level and experience, and lets TalentCard.Init read it, with
    /// the card typed by the config's talent type.
    /// </summary>
    private TalentCard GetTalentCard(TalentCardInfo talentCardInfo)
    {
        TalentCard newTalentCard = null;
        ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(talentCardInfo.ItemId);
        if (null != itemCfg)
        {
            newTalentCard = new TalentCard((TalentType)itemCfg.m_TalentType);
            ItemDataInfo itemData = new ItemDataInfo(0);
            itemData.ItemConfig = itemCfg;
            itemData.ItemGuid = talentCardInfo.ItemGuid;
            itemData.ItemId = talentCardInfo.ItemId;
            itemData.Level = talentCardInfo.Level;
            itemData.Experience = talentCardInfo.Experience;
            newTalentCard.Init(itemData);
        }
        return newTalentCard;
    }

    /// <summary>
    /// Null cards or a missing detail script leave the current detail view unchanged.
    /// </summary>
    private void InitData(TalentCard talentCard)
    {
        if (null != talentCard && null != scriptTalentInfo)
        {
            scriptTalentInfo.InitInfo(talentCard, EquipSlot.Invalid, false);
        }
    }

    public void OnSelectTalent1()
    {
        UpdateView(0);
    }

    public void OnSelectTalent2()
    {
        UpdateView(1);
    }

    public void OnSelectTalent3()
    {
        UpdateView(2);
    }

    public void OnSelectTalent4()
    {
        UpdateView(3);
    }

    /// <summary>
    /// Acts only when the toggle at index is on, so a call for the toggle being switched off is
    /// ignored. Indexes past the end of m_talents leave the view unchanged.
    /// </summary>
    private void UpdateView(int index)
    {
        if (toggles != null && toggles[index].value == true )
        {
            if (index < m_talents.Count)
            {
                InitData(m_talents[index]);
            }           
        }
    }
}
