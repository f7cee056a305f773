/*
 * Icon cell for one talent card slot in the level-up screen. InitItem shows a card's icon, and
 * IsNullCard shows a placeholder texture and frame for an empty slot. A click publishes the
 * remembered slot, so listeners act on the slot rather than on the card object.
 */
using MitaTec;
using UnityEngine;

public class TalentCardLevelUpEquipItem : MonoBehaviour
{
    public UISprite chose;
    public MitaTec.TalentCard m_card = null;
    private MitaTec.EquipSlot m_slot;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void InitItem(MitaTec.TalentCard card, MitaTec.EquipSlot slot)
    {
        m_card = card;
        m_slot = slot;
        // Every fill starts with the selection marker hidden; only SelectTheItem turns it back on.
        NGUITools.SetActive(chose.gameObject, false);
        // 显示图标 , 只是显示icon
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
        // Publishes m_slot, not the card, so after ClearItem the event carries Slot_None.
        LogicForGfxThread.EventForGfx.Publish("click_item_talentcard_levelUp", "talentcard", m_slot);
    }
}
