/*
 * Holds one fashion item's state (item id, its config, remaining time in seconds and a forever
 * flag) and turns the config's attribute data into stat bonuses. Id and config are kept in step:
 * setting ItemID looks the config up through ItemConfigProvider, and setting a non-null ItemConfig
 * takes the id from its m_ItemId. Each GetAdd method passes a reference value to the matching
 * method on the config's m_AttrData and yields 0 when no config is held. LeftDays turns the
 * seconds into whole days, and CopyFrom, Clone and Clear copy or reset all four fields together.
 */
namespace MitaTec
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public class FashionDataInfo
    {
        /// <summary>
        /// Copies all four fields through the source's properties, then looks the config up again
        /// from the provider by the copied id, so the copy ends up holding the provider's config
        /// for that id.
        /// </summary>
        public void CopyFrom(FashionDataInfo srcInfo)
        {
            // A null source leaves this instance unchanged, and copying onto itself would do
            // nothing useful, so both return early.
            if ((srcInfo == null) || (this == srcInfo))
            {
                return;
            }
            this.itemId = srcInfo.ItemID;
            this.itemConfig = srcInfo.ItemConfig;
            this.deadlineSeconds = srcInfo.DeadlineSeconds;
            this.useForever = srcInfo.UseForever;
            // Runs after itemId is copied, because the lookup depends on it.
            this.itemConfig = ItemConfigProvider.Instance.GetItemConfig(this.itemId);
        }

        /// <summary>
        /// Builds a fresh instance and fills it through CopyFrom, so the clone's config comes from
        /// a new provider lookup of the same id.
        /// </summary>
        public FashionDataInfo Clone()
        {
            FashionDataInfo info = new FashionDataInfo();
            info.CopyFrom(this);
            return info;
        }

        /// <summary>
        /// Resets the fields directly and does not consult the provider, so id 0 and a null config
        /// stay together.
        /// </summary>
        public void Clear()
        {
            this.itemId = 0;
            this.itemConfig = null;
            this.deadlineSeconds = 0;
            this.useForever = false;
        }

        /// <summary>
        /// Setting the id always replaces the config with whatever the provider returns for that
        /// id, so the two fields do not drift apart.
        /// </summary>
        public int ItemID
        {
            get
            {
                return this.itemId;
            }
            set
            {
                this.itemId = value;
                this.itemConfig = ItemConfigProvider.Instance.GetItemConfig(this.itemId);
            }
        }

        public bool UseForever
        {
            get
            {
                return this.useForever;
            }
            set
            {
                this.useForever = value;
            }
        }

        public int DeadlineSeconds
        {
            get
            {
                return this.deadlineSeconds;
            }
            set
            {
                this.deadlineSeconds = value;
            }
        }

        /// <summary>
        /// A non-null config also overwrites itemId with its m_ItemId. Assigning null clears only
        /// the config and leaves the old itemId in place, so ItemID can then name an item that has
        /// no config here.
        /// </summary>
        public ItemConfig ItemConfig
        {
            get
            {
                return this.itemConfig;
            }
            set
            {
                this.itemConfig = value;
                if (this.itemConfig != null)
                {
                    this.itemId = this.itemConfig.m_ItemId;
                }
            }
        }

        /// <summary>
        /// Rounds the remaining seconds up to whole days, so any part of a day counts as a full
        /// day. For example, 90000 seconds gives 90000 / 86400 = 1.04, which becomes 2, and 86400
        /// gives exactly 1. Zero or negative seconds return 0. UseForever is not consulted.
        /// </summary>
        public int LeftDays()
        {
            if (this.deadlineSeconds > 0)
            {
                float a = ((float)this.deadlineSeconds) / 86400f;
                return (int)Math.Ceiling((double)a);
            }
            return 0;
        }

        /// <summary>
        /// The bonus is 0 with no config, and otherwise comes entirely from m_AttrData for the
        /// given reference value. This method and the next four pass two trailing zeros, while the
        /// later GetAdd methods pass one.
        /// </summary>
        public float GetAddHpMax(float refVal)
        {
            // The running total starts at 0 so a missing config still yields a number and not an
            // exception.
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddHpMax(refVal, 0, 0);
            }
            return num;
        }

        public float GetAddEpMax(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddEpMax(refVal, 0, 0);
            }
            return num;
        }

        public float GetAddAd(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddAd(refVal, 0, 0);
            }
            return num;
        }

        public float GetAddADp(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddADp(refVal, 0, 0);
            }
            return num;
        }

        public float GetAddMDp(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddMDp(refVal, 0, 0);
            }
            return num;
        }

        /// <summary>
        /// From here on each GetAdd method forwards to the same-named m_AttrData method with one
        /// trailing zero. Each returns 0 when itemConfig is null.
        /// </summary>
        public float GetAddCri(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddCri(refVal, 0);
            }
            return num;
        }

        public float GetAddPow(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddPow(refVal, 0);
            }
            return num;
        }

        public float GetAddBackHitPow(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddBackHitPow(refVal, 0);
            }
            return num;
        }

        public float GetAddCrackPow(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddCrackPow(refVal, 0);
            }
            return num;
        }

        public float GetAddHpRecover(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddHpRecover(refVal, 0);
            }
            return num;
        }

        public float GetAddEpRecover(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddEpRecover(refVal, 0);
            }
            return num;
        }

        public float GetAddSpd(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddSpd(refVal, 0);
            }
            return num;
        }

        public float GetAddFireDam(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddFireDam(refVal, 0);
            }
            return num;
        }

        public float GetAddFireErd(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddFireErd(refVal, 0);
            }
            return num;
        }

        public float GetAddIceDam(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddIceDam(refVal, 0);
            }
            return num;
        }

        public float GetAddIceErd(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddIceErd(refVal, 0);
            }
            return num;
        }

        public float GetAddPoisonDam(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddPoisonDam(refVal, 0);
            }
            return num;
        }

        public float GetAddPoisonErd(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddPoisonErd(refVal, 0);
            }
            return num;
        }

        public float GetAddWeight(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddWeight(refVal, 0);
            }
            return num;
        }

        public float GetAddRps(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddRps(refVal, 0);
            }
            return num;
        }

        public float GetAddAttackRange(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddAttackRange(refVal, 0);
            }
            return num;
        }

        public float GetAddRealDamage(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddRealDamage(refVal, 0);
            }
            return num;
        }

        public float GetAddDamageResist(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddDamageResist(refVal, 0);
            }
            return num;
        }

        public float GetAddADefenceStrike(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddADefenceStrike(refVal, 0);
            }
            return num;
        }

        public float GetAddMDefenceStrike(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddMDefenceStrike(refVal, 0);
            }
            return num;
        }

        public float GetAddADefenceReduce(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddADefenceReduce(refVal, 0);
            }
            return num;
        }

        public float GetAddMDefenceReduce(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddMDefenceReduce(refVal, 0);
            }
            return num;
        }

        public float GetAddBlockStrike(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddBlockStrike(refVal, 0);
            }
            return num;
        }

        public float GetAddPvpDamage(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddPvpDamage(refVal, 0);
            }
            return num;
        }

        public float GetAddPvpHp(float refVal)
        {
            float num = 0f;
            if (this.itemConfig != null)
            {
                num += this.itemConfig.m_AttrData.GetAddPvpHp(refVal, 0);
            }
            return num;
        }

        /// <summary>
        /// Should only change through the ItemID or ItemConfig setters, CopyFrom or Clear, so that
        /// it stays paired with itemConfig.
        /// </summary>
        private int itemId;
        /// <summary>
        /// Either null or the config the id was last resolved to. The ItemConfig setter can break
        /// this pairing when given null.
        /// </summary>
        private ItemConfig itemConfig;
        /// <summary>
        /// Counted in seconds, and LeftDays treats values of 0 or less as no time left.
        /// </summary>
        private int deadlineSeconds;
        private bool useForever;
    }
}
