/*
 * Keeps the item data for the current medal and a flag saying whether it changed. SetMedalData
 * resolves a medal id through VipMedalConfigProvider to an item id, and builds a level 1, count 1
 * ItemDataInfo only when ItemConfigProvider has a config for that item. Otherwise the medal data
 * becomes null.
 */
namespace MitaTec
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public class MedalStateInfo
    {
        public bool MedalChanged
        {
            get
            {
                return this.medalChanged;
            }
            set
            {
                this.medalChanged = value;
            }
        }

        public void SetMedalData(int medalId, bool bLegacyChanged)
        {
            ItemDataInfo info = null;
            VipMedalConfig vipMedalConfig = VipMedalConfigProvider.Instance.GetVipMedalConfig(medalId);
            if ((vipMedalConfig != null) && (vipMedalConfig.m_ItemId > 0))
            {
                int itemId = vipMedalConfig.m_ItemId;
                if (itemId > 0)
                {
                    ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
                    if (itemConfig != null)
                    {
                        info = new ItemDataInfo(0);
                        info.ItemId = itemId;
                        info.Level = 1;
                        info.ItemNum = 1;
                    }
                }
            }
            // Assigned even when null, so a failed lookup removes the previous medal.
            this.medalData = info;
            // A false argument leaves the flag as it was and does not clear it.
            if (bLegacyChanged)
            {
                this.medalChanged = true;
            }
        }

        public ItemDataInfo GetMedalData()
        {
            return this.medalData;
        }

        public void Reset()
        {
            // Passes false because the next line clears the flag anyway.
            this.ClearMedalData(false);
            this.medalChanged = false;
        }

        private void ClearMedalData(bool markChanged)
        {
            this.medalData = null;
            if (markChanged)
            {
                this.medalChanged = true;
            }
        }

        private bool medalChanged;
        private ItemDataInfo medalData;
    }
}
