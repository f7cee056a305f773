/*
 * Holds a player's bounty state for partner challenges: remaining and finished counts, purchases,
 * the list of partner config ids and the player's selected index. GetUnitId maps the selected
 * index to an NPC unit id through the config provider. It falls back to a default unit when the
 * selection has no entry or no config.
 */
#region

using System.Collections.Generic;

#endregion

namespace MitaTec
{
    /// <summary>
    /// 玩家的悬赏信息实体类(注:一期为伙伴悬赏)
    /// </summary>
    public class PartnerCombatInfo
    {
        /// <summary>
        /// 玩家选择索引
        /// </summary>
        private int mSelectedIndex;

        /// <summary>
        /// 任务剩余数量
        /// </summary>
        private int mRemainCount;

        /// <summary>
        /// 任务完成数量
        /// </summary>
        private int mFinishedCount;

        /// <summary>
        /// 剩余伙伴挑战购买数量
        /// </summary>
        private int mBuyCount;
        
        /// <summary>
        /// 出战伙伴列表
        /// </summary> 
        private List<int> mPartners;

        /// <summary>
        /// Clears the counts and the partner list but leaves the buy count and selected index
        /// unchanged.
        /// </summary>
        public void Reset()
        {
            mRemainCount = 0;
            mFinishedCount = 0;
            mPartners.Clear();
        }

        /// <summary>
        /// 剩余次数
        /// </summary>
        public int RemainCount
        {
            get { return mRemainCount; }
            set { mRemainCount = value; }
        }

        /// <summary>
        /// 完成次数
        /// </summary>
        public int FinishedCount
        {
            get { return mFinishedCount; }
            set { mFinishedCount = value; }
        }

        /// <summary>
        /// 剩余伙伴挑战购买数量
        /// </summary>
        public int BuyCount
        {
            get { return mBuyCount; }
            set { mBuyCount = value; }
        }

        /// <summary>
        /// 悬赏精英怪列表
        /// </summary>
        public List<int> Partners
        {
            get { return mPartners; }
        }

        /// <summary>
        /// 索引选择
        /// </summary>
        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set { mSelectedIndex = value; }
        }

        /// <summary>
        /// 最大购买数量，用于界面提示次数用尽
        /// </summary>
        public int MaxBuyCount
        {
            // A fixed value; it never reads config.
            get { return 2; }
        }

        /// <summary>
        /// 获得NPCid
        /// </summary>
        /// <returns></returns>
        public int GetUnitId()
        {
            //默认NPCid
            int unit_id = 1001;

            // The bound check covers an index past the end of the list. In that case, and when no
            // config row exists for the id, the default unit stays.
            if (mPartners.Count > mSelectedIndex)
            {
                PartnerCombatConfig config = PartnerCombatConfigProvider.Instance.GetPartnerCombatConfig(mPartners[mSelectedIndex]);
                if (config != null)
                {
                    unit_id = config.UnitId;
                }
            }
            return unit_id;
        }

        public PartnerCombatInfo()
        {
            mPartners = new List<int>();
        }
    }
}
