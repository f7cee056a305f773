/*
 * Keeps the client-side state of one held item as plain get/set properties, with two derived
 * pieces: assigning ItemId fetches the matching table row from ItemConfigProvider, and
 * CurLevelExperience subtracts the per-level costs from XSoulLevelConfigProvider from the stored
 * total. Fields start at one item, level 1, tradable, and a CreateTime of DateTime.MinValue. Clone
 * gives a shallow copy that shares the ItemConfig reference with the source.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// An item the role holds (in the bag, worn, inlaid or as a talent card): table id, count,
    /// level, strengthening and the server's guid.
    /// </summary>
    public class ItemDataInfo
    {
        /// <summary>
        /// Chains to the int overload, so RandomProperty is 0 and the guid stays 0.
        /// </summary>
        public ItemDataInfo()
            : this(0)
        {
        }

        public ItemDataInfo(int randomProperty)
        {
            m_RandomProperty = randomProperty;
        }

        /// <summary>
        /// An int argument binds to the randomProperty overload, not this one; a guid must be
        /// passed as a ulong (for example 5UL) to land here.
        /// </summary>
        public ItemDataInfo(ulong guid)
        {
            m_ItemGuid = guid;
        }

        public ulong ItemGuid
        {
            get { return m_ItemGuid; }
            set { m_ItemGuid = value; }
        }

        /// <summary>
        /// Setting the table id also looks up the item's table row.
        /// </summary>
        public int ItemId
        {
            get { return m_ItemId; }
            set
            {
                m_ItemId = value;
                // The lookup runs on every assignment, so a later change of ItemId replaces any
                // row set through ItemConfig; setting ItemConfig directly leaves ItemId as it is.
                m_ItemConfig = ItemConfigProvider.Instance.GetItemConfig(value);
            }
        }

        /// <summary>
        /// The item's table row.
        /// </summary>
        public ItemConfig ItemConfig
        {
            get { return m_ItemConfig; }
            set { m_ItemConfig = value; }
        }

        public int ItemNum
        {
            get { return m_ItemNum; }
            set { m_ItemNum = value; }
        }

        public int Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }

        public int RandomProperty
        {
            get { return m_RandomProperty; }
            set { m_RandomProperty = value; }
        }

        public int Experience
        {
            get { return m_Experience; }
            set { m_Experience = value; }
        }

        public int StrengthLevel
        {
            get { return m_StrengthLevel; }
            set { m_StrengthLevel = value; }
        }

        public int StrengthenFailCount
        {
            get { return m_StrengthenFailCount; }
            set { m_StrengthenFailCount = value; }
        }

        public int EnhanceStarLevel
        {
            get { return m_EnhanceStarLevel; }
            set { m_EnhanceStarLevel = value; }
        }

        public bool IsUnlock
        {
            get { return m_IsUnlock; }
            set { m_IsUnlock = value; }
        }

        public bool IsCanTrade
        {
            get { return m_IsCanTrade; }
            set { m_IsCanTrade = value; }
        }

        /// <summary>
        /// The experience gathered since the current level: Experience is the total, and the soul
        /// level table says how much each level up to the current one took.
        /// </summary>
        public int CurLevelExperience
        {
            get
            {
                XSoulLevelConfig config = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(m_ItemId);
                if (config == null || config.m_LevelExperience == null)
                {
                    return m_Experience;
                }
                int used = 0;
                // Level 1 skips the loop and returns the full total, and a level missing from the
                // table counts as 0. Example: Level 3, table {2: 100, 3: 200}, Experience 350
                // gives 350 - 300 = 50.
                for (int level = 2; level <= m_Level; ++level)
                {
                    int exp = 0;
                    if (config.m_LevelExperience.TryGetValue(level, out exp))
                    {
                        used += exp;
                    }
                }
                return m_Experience - used;
            }
        }

        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }

        public ItemDataInfo Clone()
        {
            // MemberwiseClone copies the value fields, while the copy and the source point at the
            // same ItemConfig object.
            return (ItemDataInfo)MemberwiseClone();
        }

        private ItemConfig m_ItemConfig = null;
        private ulong m_ItemGuid = 0;
        private int m_ItemId = 0;
        private int m_ItemNum = 1;
        private int m_Level = 1;
        private int m_RandomProperty = 0;
        private int m_Experience = 0;
        private int m_StrengthLevel = 0;
        private int m_StrengthenFailCount = 0;
        private int m_EnhanceStarLevel = 0;
        private bool m_IsUnlock = false;
        private bool m_IsCanTrade = true;
        private DateTime m_CreateTime = DateTime.MinValue;
    }
}
