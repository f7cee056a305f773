using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The fashions of a role (RoleInfo.FashionList): the ones bought, the one dressed in each
    /// slot and whether a dressed slot is hidden. The first three slots (wing, weapon, cloth) are
    /// the ones a role dresses and the fight score counts; callers walk them as 0..2.
    /// </summary>
    public class FashionInfo
    {
        public enum EnumFashionIndex
        {
            E_Fashion_Invalid = -1,
            E_Fashion_Wing = 0,
            E_Fashion_Weapon = 1,
            E_Fashion_Cloth = 2,
            E_Fashion_Head = 3,
            E_Fashion_Mount = 4,
            E_Fashion_Max = 5,
            Cloth = E_Fashion_Cloth,
            FashionIdx_FashionWing = E_Fashion_Wing,
            FashionIndex_Coat = E_Fashion_Cloth,
            FashionIndex_Weapon = E_Fashion_Weapon,
            FashionIndex_Humanoid = E_Fashion_Wing,
        }

        // 时装的穿戴部位（ItemConfig.m_WearParts）
        public const int c_WearPartsCoat = 20;
        public const int c_WearPartsHumanoid = 21;
        public const int c_WearPartsWeapon = 22;

        /// <summary>
        /// The slot a fashion item is dressed in, from its wear part; E_Fashion_Invalid for an item
        /// that is no fashion.
        /// </summary>
        public static EnumFashionIndex GetEnumFashionIndexById(int itemId)
        {
            ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
            if (config == null)
            {
                return EnumFashionIndex.E_Fashion_Invalid;
            }
            switch (config.m_WearParts)
            {
                case c_WearPartsCoat:
                    return EnumFashionIndex.FashionIndex_Coat;
                case c_WearPartsHumanoid:
                    return EnumFashionIndex.FashionIndex_Humanoid;
                case c_WearPartsWeapon:
                    return EnumFashionIndex.FashionIndex_Weapon;
            }
            return EnumFashionIndex.E_Fashion_Invalid;
        }

        public static bool IsValidIndex(EnumFashionIndex index)
        {
            return index > EnumFashionIndex.E_Fashion_Invalid && index < EnumFashionIndex.E_Fashion_Max;
        }

        public List<FashionDataInfo> BuyedFashions
        {
            get { return m_BuyedFashions; }
        }

        public FashionDataInfo GetBuyedFashion(int itemId)
        {
            foreach (FashionDataInfo info in m_BuyedFashions)
            {
                if (info != null && info.ItemID == itemId)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a bought fashion; one bought again replaces the entry with its item id.
        /// </summary>
        public void AddBuyedFashion(FashionDataInfo info)
        {
            if (info == null)
            {
                return;
            }
            for (int i = 0; i < m_BuyedFashions.Count; ++i)
            {
                if (m_BuyedFashions[i] != null && m_BuyedFashions[i].ItemID == info.ItemID)
                {
                    m_BuyedFashions[i] = info;
                    ReplaceDressed(info);
                    return;
                }
            }
            m_BuyedFashions.Add(info);
        }

        /// <summary>
        /// Drops a fashion (sold, merged away or expired); a dressed one comes off too.
        /// </summary>
        public void RemoveFashion(int itemId)
        {
            m_BuyedFashions.RemoveAll(info => info != null && info.ItemID == itemId);
            for (int i = 0; i < m_Dressed.Length; ++i)
            {
                if (m_Dressed[i] != null && m_Dressed[i].ItemID == itemId)
                {
                    m_Dressed[i] = null;
                }
            }
        }

        public FashionDataInfo FashionDressedByEnumIdx(EnumFashionIndex index)
        {
            if (!IsValidIndex(index))
            {
                return null;
            }
            return m_Dressed[(int)index];
        }

        /// <summary>
        /// Dresses the fashion in the slot (null takes the slot's fashion off). With
        /// E_Fashion_Invalid the slot is the one the item's wear part names. Returns the slot,
        /// or E_Fashion_Invalid when the fashion fits no slot.
        /// </summary>
        public EnumFashionIndex SetDressedFashion(FashionDataInfo info, EnumFashionIndex index)
        {
            if (index == EnumFashionIndex.E_Fashion_Invalid && info != null)
            {
                index = GetEnumFashionIndexById(info.ItemID);
            }
            if (!IsValidIndex(index))
            {
                return EnumFashionIndex.E_Fashion_Invalid;
            }
            m_Dressed[(int)index] = info;
            return index;
        }

        public bool GetDressedFashionShowHide(EnumFashionIndex index)
        {
            if (!IsValidIndex(index))
            {
                return false;
            }
            return m_Hide[(int)index];
        }

        public void SetDressedFashionShowHide(bool isHide, EnumFashionIndex index)
        {
            if (IsValidIndex(index))
            {
                m_Hide[(int)index] = isHide;
            }
        }

        public void Reset()
        {
            m_BuyedFashions.Clear();
            for (int i = 0; i < m_Dressed.Length; ++i)
            {
                m_Dressed[i] = null;
                m_Hide[i] = false;
            }
        }

        private void ReplaceDressed(FashionDataInfo info)
        {
            for (int i = 0; i < m_Dressed.Length; ++i)
            {
                if (m_Dressed[i] != null && m_Dressed[i].ItemID == info.ItemID)
                {
                    m_Dressed[i] = info;
                }
            }
        }

        private List<FashionDataInfo> m_BuyedFashions = new List<FashionDataInfo>();
        private FashionDataInfo[] m_Dressed = new FashionDataInfo[(int)EnumFashionIndex.E_Fashion_Max];
        private bool[] m_Hide = new bool[(int)EnumFashionIndex.E_Fashion_Max];
    }
}
