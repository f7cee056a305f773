/*
 * Tracks a player's growth fund in one int. -1 means the fund is not owned, and 0 means it is
 * active with nothing claimed. Bits 1 to 30 each mark a claimed level reward, so after Active and
 * GotLevelGrowthFund(3) the value is 8.
 */
namespace MitaTec
{
    public class GrowthFundInfo
    {
        int m_GrowthFundValue;

        public GrowthFundInfo()
        {
            m_GrowthFundValue = -1;
        }

        public int GrowthFundValue { get { return m_GrowthFundValue; } set{ m_GrowthFundValue = value ; } }

        public bool IsHaveGrowthFund()
        {
            return m_GrowthFundValue >= 0;
        }

        public void Active()
        {
            if(!IsHaveGrowthFund())
            {
                // Activating again keeps the claimed bits, because it only acts while the value is
                // negative.
                m_GrowthFundValue = 0;
            }
        }

        public void GotLevelGrowthFund(int levelIndex)
        {
            // Index 0 and indices of 31 or more are ignored. On an unowned fund (-1) the OR
            // changes nothing, since every bit is already set.
            if ( 0 < levelIndex && levelIndex < 31)
            {
                m_GrowthFundValue |= 1 << levelIndex;
            }
        }

        public void Reset()
        {
            m_GrowthFundValue = -1;
        }

        public bool IsLevelFundGoted(int levelIndex)
        {
            if(! IsHaveGrowthFund())
            {
                return false;
            }

            if(0 == levelIndex)
            {
                // Index 0 has no bit and counts as claimed whenever the fund is owned.
                return true;
            }

            if(levelIndex >= 31)
            {
                return false;
            }

            int levelIndexFlag = 1 << levelIndex;
            if((m_GrowthFundValue & levelIndexFlag) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true if any sorted config entry has a required level at or below the given level
        /// and is not yet claimed. An unowned fund is always false.
        /// </summary>
        public bool IsHaveAvailableGrowthFun(int level)
        {
            var IsHaveFund = IsHaveGrowthFund();
            var isHaveAvailableFun = false;
            System.Collections.Generic.List<GrowthFundConfig> gfCfgList = GrowthFundConfigProvider.Instance.GetSortedConfig();
            if (IsHaveFund)
            {
                for (int i = 0; i < gfCfgList.Count; i++)
                {
                    var meetCondition = level >= gfCfgList[i].RequirePlayerLv;
                    var isGet = IsLevelFundGoted(gfCfgList[i].LevelIndex);
                    if (!isGet)
                    {
                        if (meetCondition)
                        {
                            isHaveAvailableFun = true;
                        }
                    }
                }
            }
            return isHaveAvailableFun;
        }
    }
}
