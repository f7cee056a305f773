/*
 * One bag-card cell in the talent grid: it shows the card's icon and stack count, lights the red
 * dot when canCombin is set, and reports clicks to the exchange panel.
 */
using MitaTec;
using MitaTec.Network;
using UnityEngine;

public class TalentCombinItem : UIBase
{
	public TalentCardCombinSort m_cardCombin;
    public GameObject pointing;
    public bool m_select = false;
    public UISprite chose;
    
	protected override void StartImpl()
	{
	}

	protected override void UpdateImpl()
	{

	}

	public void InitItem(TalentCardCombinSort cardCombin)
	{
		m_cardCombin = cardCombin;
        //小红点
        if (cardCombin.canCombin)
        {
            NGUITools.SetActive(pointing,true);
        }
        else
        {
            NGUITools.SetActive(pointing,false);
        }
		DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, gameObject, cardCombin.m_card.Item.ItemId, cardCombin.m_card.Item.ItemNum);
	}

	public void SelectTheItem(bool select)
	{
	    m_select = select;
        if (chose != null)
        {
            NGUITools.SetActive(chose.gameObject, select);
        }
	}

	void OnClick()
	{
        // This toggle is provisional: SelectTheSlot then highlights by guid, so clicking a
        // selected cell turns it off and back on.
        if (!m_select)
        {
            SelectTheItem(true);
        }
        else
        {
            SelectTheItem(false);
        }
        LogicForGfxThread.EventForGfx.Publish("click_slot_talentcard", "talentcard", m_cardCombin);
        LogicForGfxThread.EventForGfx.Publish("click_slot_talentcard_combin_info", "talentcard", m_cardCombin);
	}

	/// <summary>
	/// Called when the pool takes this object back.
	/// </summary>
	public void ClearItem()
	{
		SelectTheItem(false);
		m_cardCombin = null;
	}
}
