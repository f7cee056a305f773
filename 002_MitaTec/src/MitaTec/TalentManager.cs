using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The talent cards a role has equipped, one per EquipSlot, and the fight's access to their
    /// active attributes.
    /// </summary>
    public class TalentManager
    {
        public TalentCard GetEquipedTalent(EquipSlot slot)
        {
            TalentCard card = null;
            m_EquipedTalents.TryGetValue(slot, out card);
            return card;
        }

        /// <summary>
        /// Puts a card made from the item into the slot, replacing the one there.
        /// </summary>
        public TalentCard EquipTalent(EquipSlot slot, ItemDataInfo item)
        {
            if (item == null || slot < EquipSlot.SLOT_WEAPON || slot >= EquipSlot.SLOT_MAX)
            {
                return null;
            }
            TalentCard card = new TalentCard();
            card.Init(item);
            m_EquipedTalents[slot] = card;
            return card;
        }

        public void EquipTalent(EquipSlot slot, TalentCard card)
        {
            if (card == null || slot < EquipSlot.SLOT_WEAPON || slot >= EquipSlot.SLOT_MAX)
            {
                return;
            }
            m_EquipedTalents[slot] = card;
        }

        /// <summary>
        /// Takes the card out of the slot and returns it (null if the slot was empty).
        /// </summary>
        public TalentCard UnequipTalent(EquipSlot slot)
        {
            TalentCard card = null;
            if (m_EquipedTalents.TryGetValue(slot, out card))
            {
                m_EquipedTalents.Remove(slot);
            }
            return card;
        }

        public Dictionary<EquipSlot, TalentCard> GetAllTalents()
        {
            return m_EquipedTalents;
        }

        /// <summary>
        /// The first active attribute with this id on an equipped card, or null.
        /// </summary>
        public TalentAttribute GetTalentAttribute(AttributeId id)
        {
            foreach (KeyValuePair<EquipSlot, TalentCard> pair in m_EquipedTalents)
            {
                if (pair.Value == null)
                {
                    continue;
                }
                foreach (TalentAttribute attr in pair.Value.GetAllAttributes())
                {
                    if (attr != null && attr.IsActive && attr.GetId() == id)
                    {
                        return attr;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A copy for a fight character, so the fight's changes stay off the role's cards.
        /// </summary>
        public TalentManager Copy()
        {
            TalentManager mgr = new TalentManager();
            foreach (KeyValuePair<EquipSlot, TalentCard> pair in m_EquipedTalents)
            {
                if (pair.Value != null)
                {
                    mgr.m_EquipedTalents[pair.Key] = pair.Value.Copy();
                }
            }
            return mgr;
        }

        public void Reset()
        {
            m_EquipedTalents.Clear();
        }

        private Dictionary<EquipSlot, TalentCard> m_EquipedTalents = new Dictionary<EquipSlot, TalentCard>();
    }
}
