/*
 * Keeps per-position arrays of equipment, magic, refine and gem data, each sized
 * c_EquipmentCapacity, plus dressed fashions and their hide flags, each sized E_Fashion_Max.
 * Accessors range-check their index and return null or false, or do nothing, when it is out of
 * range. Setters that take isChanged raise the shared EquipmentChanged flag only when asked. The
 * strength and star setters, EraseGem and Reset raise it unconditionally, and only the property
 * setter can clear it. GetSetsInfo reflects the equipment only as of the last UpdateSetsAttr call.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// What a character wears in the fight: equipment, inlaid gems, magics (runes) and refining,
    /// by equipment position. A change with isChanged set marks EquipmentChanged, which tells the
    /// world to recalculate the attributes.
    /// </summary>
    public class EquipmentStateInfo
    {
        /// <summary>
        /// Ties the capacity to RoleInfo.c_MaxEquipmentNum, so every per-position array and index
        /// check below uses the role's equipment count.
        /// </summary>
        public const int c_EquipmentCapacity = RoleInfo.c_MaxEquipmentNum;

        public bool EquipmentChanged
        {
            get { return m_EquipmentChanged; }
            set { m_EquipmentChanged = value; }
        }

        /// <summary>
        /// An out-of-range index also gives null, so callers can't tell it from an empty position.
        /// </summary>
        public ItemDataInfo GetEquipmentData(int index)
        {
            if (index >= 0 && index < c_EquipmentCapacity)
            {
                return m_EquipmentData[index];
            }
            return null;
        }

        /// <summary>
        /// The equipment with this guid, or null.
        /// </summary>
        public ItemDataInfo GetEquipmentData(ulong guid)
        {
            // Linear scan that skips empty positions; if two pieces share a guid, the first one
            // found wins.
            for (int i = 0; i < c_EquipmentCapacity; ++i)
            {
                if (m_EquipmentData[i] != null && m_EquipmentData[i].ItemGuid == guid)
                {
                    return m_EquipmentData[i];
                }
            }
            return null;
        }

        /// <summary>
        /// An out-of-range index is ignored and leaves the flag alone, even when isChanged is set.
        /// </summary>
        public void SetEquipmentData(int index, ItemDataInfo info, bool isChanged)
        {
            if (index >= 0 && index < c_EquipmentCapacity)
            {
                m_EquipmentData[index] = info;
                if (isChanged)
                {
                    m_EquipmentChanged = true;
                }
            }
        }

        public void ResetEquipmentData(int index, bool isChanged)
        {
            SetEquipmentData(index, null, isChanged);
        }

        /// <summary>
        /// Raises the flag whatever the caller wants, but only when a piece is worn at the index;
        /// an empty or invalid index changes nothing.
        /// </summary>
        public void SetEquipStrengthLevel(int index, int level)
        {
            ItemDataInfo info = GetEquipmentData(index);
            if (info != null)
            {
                info.StrengthLevel = level;
                m_EquipmentChanged = true;
            }
        }

        public void SetEquipEnhanceStarLevel(int index, int level)
        {
            ItemDataInfo info = GetEquipmentData(index);
            if (info != null)
            {
                info.EnhanceStarLevel = level;
                m_EquipmentChanged = true;
            }
        }

        /// <summary>
        /// Both index and slot must be in range; m_GemData entries are never null because the
        /// constructor and Reset fill every position with a GemDataInfo.
        /// </summary>
        public ItemDataInfo GetGemData(int index, int slot)
        {
            if (index >= 0 && index < c_EquipmentCapacity && slot >= 0 && slot < GemDataInfo.c_MaxSlotNum)
            {
                return m_GemData[index].Slots[slot];
            }
            return null;
        }

        public void InlayGem(int index, int slot, ItemDataInfo info, bool isChanged)
        {
            if (index >= 0 && index < c_EquipmentCapacity && slot >= 0 && slot < GemDataInfo.c_MaxSlotNum)
            {
                m_GemData[index].Slots[slot] = info;
                if (isChanged)
                {
                    m_EquipmentChanged = true;
                }
            }
        }

        /// <summary>
        /// Always raises the flag, whereas InlayGem leaves that choice to its caller.
        /// </summary>
        public void EraseGem(int index, int slot)
        {
            InlayGem(index, slot, null, true);
        }

        public ItemDataInfo GetMagic(int index)
        {
            if (index >= 0 && index < c_EquipmentCapacity)
            {
                return m_MagicData[index];
            }
            return null;
        }

        public void SetMagic(int index, ItemDataInfo info, bool isChanged)
        {
            if (index >= 0 && index < c_EquipmentCapacity)
            {
                m_MagicData[index] = info;
                if (isChanged)
                {
                    m_EquipmentChanged = true;
                }
            }
        }

        public RefineInfo GetRefine(int index)
        {
            if (index >= 0 && index < c_EquipmentCapacity)
            {
                return m_RefineData[index];
            }
            return null;
        }

        public void SetRefine(int index, RefineInfo info, bool isChanged)
        {
            if (index >= 0 && index < c_EquipmentCapacity)
            {
                m_RefineData[index] = info;
                if (isChanged)
                {
                    m_EquipmentChanged = true;
                }
            }
        }

        /// <summary>
        /// Counts the worn pieces of each equipment set (the attribute calculation reads them);
        /// with isChanged the attributes are recalculated.
        /// </summary>
        public void UpdateSetsAttr(bool isChanged)
        {
            // Clearing first makes each call a fresh recount; without it, pieces would be counted
            // again on every call.
            m_SetsInfo.Clear();
            for (int i = 0; i < c_EquipmentCapacity; ++i)
            {
                ItemDataInfo item = m_EquipmentData[i];
                // Skips empty positions, items with no config and items whose m_Sets is zero or
                // negative, which belong to no set.
                if (item == null || item.ItemConfig == null || item.ItemConfig.m_Sets <= 0)
                {
                    continue;
                }
                SetsInfo info;
                if (!m_SetsInfo.TryGetValue(item.ItemConfig.m_Sets, out info))
                {
                    info = new SetsInfo();
                    info.SetsId = item.ItemConfig.m_Sets;
                    m_SetsInfo.Add(info.SetsId, info);
                }
                // Example: three worn pieces with m_Sets 5 and one with m_Sets 7 give {5: OwnNum
                // 3, 7: OwnNum 1}.
                info.OwnNum += 1;
            }
            if (isChanged)
            {
                m_EquipmentChanged = true;
            }
        }

        /// <summary>
        /// Returns the live dictionary; the next UpdateSetsAttr clears and refills it under any
        /// reference a caller keeps.
        /// </summary>
        public Dictionary<int, SetsInfo> GetSetsInfo()
        {
            return m_SetsInfo;
        }

        // 时装
        public FashionDataInfo DressedFashionInfo(FashionInfo.EnumFashionIndex index)
        {
            // IsValidIndex accepts 0 to E_Fashion_Max - 1, the same range the fashion arrays are
            // sized for, so the cast index stays inside them.
            if (!FashionInfo.IsValidIndex(index))
            {
                return null;
            }
            return m_DressedFashion[(int)index];
        }

        public void SetDressedFashion(FashionDataInfo info, FashionInfo.EnumFashionIndex index, bool isChanged)
        {
            if (!FashionInfo.IsValidIndex(index))
            {
                return;
            }
            m_DressedFashion[(int)index] = info;
            if (isChanged)
            {
                m_EquipmentChanged = true;
            }
        }

        public bool GetDressFashionShowHide(FashionInfo.EnumFashionIndex index)
        {
            if (!FashionInfo.IsValidIndex(index))
            {
                return false;
            }
            return m_FashionHide[(int)index];
        }

        /// <summary>
        /// Hide flags are stored apart from the dressed fashion and don't raise EquipmentChanged.
        /// </summary>
        public void SetDressedFashionShowHide(bool isHide, FashionInfo.EnumFashionIndex index)
        {
            if (FashionInfo.IsValidIndex(index))
            {
                m_FashionHide[(int)index] = isHide;
            }
        }

        /// <summary>
        /// Clears the worn equipment, magic and refine data, gives each position a fresh empty
        /// GemDataInfo, then raises the flag; set counts, dressed fashions and hide flags are left
        /// as they are.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < c_EquipmentCapacity; ++i)
            {
                m_EquipmentData[i] = null;
                m_MagicData[i] = null;
                m_RefineData[i] = null;
                m_GemData[i] = new GemDataInfo();
            }
            m_EquipmentChanged = true;
        }

        /// <summary>
        /// Fills every gem position so that GetGemData and InlayGem can index Slots without a null
        /// check.
        /// </summary>
        public EquipmentStateInfo()
        {
            for (int i = 0; i < c_EquipmentCapacity; ++i)
            {
                m_GemData[i] = new GemDataInfo();
            }
        }

        private bool m_EquipmentChanged = false;
        private Dictionary<int, SetsInfo> m_SetsInfo = new Dictionary<int, SetsInfo>();
        private FashionDataInfo[] m_DressedFashion = new FashionDataInfo[(int)FashionInfo.EnumFashionIndex.E_Fashion_Max];
        private bool[] m_FashionHide = new bool[(int)FashionInfo.EnumFashionIndex.E_Fashion_Max];
        private ItemDataInfo[] m_EquipmentData = new ItemDataInfo[c_EquipmentCapacity];
        private ItemDataInfo[] m_MagicData = new ItemDataInfo[c_EquipmentCapacity];
        private RefineInfo[] m_RefineData = new RefineInfo[c_EquipmentCapacity];
        private GemDataInfo[] m_GemData = new GemDataInfo[c_EquipmentCapacity];
    }
}
