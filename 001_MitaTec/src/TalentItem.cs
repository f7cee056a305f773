/*
 * Talent card slot cell on the UIBase lifecycle, filled the same way as the level-up cell.
 * InitItem shows a card icon and IsNullCard shows a placeholder texture and frame; a click
 * publishes the stored slot.
 */
using MitaTec;
using UnityEngine;

public class TalentItem : UIBase
{
    public UISprite chose;
    public MitaTec.TalentCard m_card = null;
    public MitaTec.EquipSlot m_slot;

    protected override void StartImpl()
    {
    }
    protected override void UpdateImpl()
    {
    }

    public void InitItem(MitaTec.TalentCard card, MitaTec.EquipSlot slot)
    {
        m_card = card;
        m_slot = slot;
        // The selection marker is hidden on every fill until SelectTheItem shows it again.
        NGUITools.SetActive(chose.gameObject,false);
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, this.gameObject, card.Item.ItemId, -1);
    }

    public void IsNullCard(MitaTec.EquipSlot slot)
    {
        m_card = null;
        m_slot = slot;
        NGUITools.SetActive(chose.gameObject, false);
        Transform transIcon = this.transform.Find("Icon");
        UITexture _uiTextureIcon = transIcon.gameObject.GetComponent<UITexture>();
        Texture texture = GamePokeyManager.GetTextureByPicName("UI/GoodsPhoto/99999");
        if (texture != null && _uiTextureIcon != null)
        {
            _uiTextureIcon.mainTexture = texture;
        }
        UISprite _uiSpriteType = this.gameObject.GetComponent<UISprite>();
        _uiSpriteType.spriteName = "SEquipFrame1";
    }

    public void ClearItem()
    {
        m_card = null;
        m_slot = MitaTec.EquipSlot.Slot_None;
    }

    public void SelectTheItem(bool select)
    {
        if (chose != null)
        {
            NGUITools.SetActive(chose.gameObject, select);
        }
    }
    private void OnClick()
    {
        // The event name differs from the level-up cell's, so a listener for one does not receive
        // the other's clicks.
        LogicForGfxThread.EventForGfx.Publish("click_item_talentcard", "talentcard", m_slot);
    }
}
