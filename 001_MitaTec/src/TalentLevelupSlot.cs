/*
 * Selectable material slot in the talent card level-up screen, showing an item icon, its count and
 * up to five enhancement stars. Awake caches the star sprites, and InitItem shows or hides the
 * slot and its stars from the item data. Each click flips the selection and publishes the item's
 * guid, id and new state. m_isShow and m_isShowStar hold the current visibility, so SetActive is
 * called only when it changes.
 */
using MitaTec;
using UnityEngine;

public class TalentLevelupSlot : UIBase
{
    private const int c_MaxStars = 5;
    public UISprite chose;
    public MitaTec.ItemDataInfo m_info = null;
    public TalentCardLevelUpView m_view = null;
    public bool m_select = true;
    private bool m_isShow = true;
    public Transform starsParentTrans = null;
    public bool m_isShowStar = false;
    /// <summary>
    /// An entry stays null when its child or sprite is absent, and SetEquipmentStars skips null
    /// entries.
    /// </summary>
    private UISprite[] m_EquipmentStarsArr = new UISprite[c_MaxStars];//星星

    protected override void StartImpl()
    {
    }
    protected override void AwakeImpl()
    {
        InitStarsArr();
    }
    protected override void UpdateImpl()
    {
    }

    private void InitStarsArr()
    {
        starsParentTrans = transform.Find("EquipStars");
        if (starsParentTrans != null)
        {
            for (int starNdx = 0; starNdx < m_EquipmentStarsArr.Length; ++starNdx)
            {
                // Children are looked up as lv0 to lv4 and start hidden until SetEquipmentStars
                // shows them.
                Transform child = starsParentTrans.Find("lv" + starNdx);
                if (child != null)
                {
                    NGUITools.SetActive(child.gameObject, false);
                    UISprite sprite = child.GetComponent<UISprite>();
                    if (sprite != null)
                    {
                        m_EquipmentStarsArr[starNdx] = sprite;
                    }
                }
            }
        }
    }

    public void InitItem(MitaTec.ItemDataInfo info)
    {
        // A null item hides the whole slot once. A later non-null item makes it visible again
        // before it is filled.
        if (info == null && m_isShow)
        {
            m_isShow = false;
            NGUITools.SetActive(this.gameObject, m_isShow);
            return;
        }
        if (info == null)
        {
            return;
        }
        if (info != null && !m_isShow)
        {
            m_isShow = true;
            NGUITools.SetActive(this.gameObject, m_isShow);
        }
        m_info = info;
        // The star container is shown only for an EnhanceStarLevel above 0 and hidden otherwise.
        if (m_info.EnhanceStarLevel > 0)
        {
            if (!m_isShowStar)
            {
                NGUITools.SetActive(starsParentTrans .gameObject, true);
                m_isShowStar = true;
            }
            SetEquipmentStars(m_info.EnhanceStarLevel);
        }
        else
        {
            if (m_isShowStar)
            {
                NGUITools.SetActive(starsParentTrans.gameObject, false);
                m_isShowStar = false;
            }
        }
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, this.gameObject, m_info.ItemId, info.ItemNum);
    }
    private void SetEquipmentStars(int enhanceLevel)
    {
        for (int starNdx = 0; starNdx < m_EquipmentStarsArr.Length; ++starNdx)
        {
            // Shows the first enhanceLevel stars. For example, level 3 shows lv0 to lv2 and hides
            // lv3 and lv4, and any level of 5 or more shows all five.
            bool isShow = starNdx < enhanceLevel ? true : false;
            if (m_EquipmentStarsArr[starNdx] != null)
            {
                NGUITools.SetActive(m_EquipmentStarsArr[starNdx].gameObject, isShow);
            }
        }
    }

    public void SelectTheItem(bool select)
    {
        m_select = select;
        if (chose != null)
        {
            NGUITools.SetActive(chose.gameObject, select);
        }
    }
    private void OnClick()
    {
        // m_select starts true, so the first click on a slot that never went through SelectTheItem
        // deselects it and publishes false.
        if (!m_select)
        {
            SelectTheItem(true);
        }
        else
        {
            SelectTheItem(false);
        }
        LogicForGfxThread.EventForGfx.Publish("click_slot_LevelUp_book", "talentcard", m_info.ItemGuid, m_info.ItemId, m_select);
    }

    public void ClearItem()
    {
        // Clearing also hides the selection marker and sets m_select to false.
        SelectTheItem(false);
        m_info = null;
    }
}
