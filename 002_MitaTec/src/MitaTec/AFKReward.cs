/*
 * Tracks idle experience earned while stamina sits at its configured maximum, plus three capped
 * chest counters. UpdateStaminaExp, called repeatedly, turns elapsed seconds into units of today's
 * experience at SecondToExp seconds per unit. When a daily boundary at hour StaminaRewardTime is
 * crossed, it moves today's total into a claimable pool capped at ExpMax. m_lastCheckStaminaStamp
 * is the shared clock that every conversion measures from. AddMpveChest changes a chest counter
 * only once the matching level lock is met, and config id 1 supplies every limit.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public class AFKReward
    {
        /// <summary>
        /// Experience counted since the last daily boundary; it is moved into m_canRewardExp and
        /// zeroed when a boundary is crossed.
        /// </summary>
        private int m_todayExp = 0;
        /// <summary>
        /// Claimable experience; AddExp caps it at ExpMax.
        /// </summary>
        private int m_canRewardExp = 0;
        /// <summary>
        /// Timestamp on the TimeUtility.CurTimestamp scale from which elapsed idle seconds are
        /// measured.
        /// </summary>
        private double m_lastCheckStaminaStamp = 0.0D;
        /// <summary>
        /// Start of the current daily period at hour StaminaRewardTime; it begins at the 1970
        /// value, which Reset restores.
        /// </summary>
        private DateTime m_lastResetTodayAFKExpTime = new DateTime(1970, 1, 1, 0, 0, 0);

        private int m_attemptChest = 0;
        private int m_platformChest = 0;
        private int m_mobaChest = 0;

        /// <summary>
        /// The defaults 3 and 100 remain when config 1 is missing.
        /// </summary>
        private int m_chestLevel = 3;
        private int m_chestPrice = 100;

        /// <summary>
        /// When this is null, UpdateStaminaExp and AddExp do nothing and chest counters have no
        /// upper cap.
        /// </summary>
        private AFKRewardConfig m_config = null;
        
        public AFKReward()
        {
            m_lastResetTodayAFKExpTime = new DateTime(1970, 1, 1, 0, 0, 0);
            m_chestLevel = 3;
            m_chestPrice = 100;
            m_config = AFKRewardConfigProvider.Instance.GetAFKRewardConfig(1);
            if (m_config != null)
            {
                m_chestLevel = m_config.ChestLevel;
                m_chestPrice = m_config.ChestPrice;
            }
            m_lastCheckStaminaStamp = TimeUtility.CurTimestamp;
		}

        /// <summary>
        /// Restarts the elapsed-time clock from now without touching accumulated experience or
        /// chests.
        /// </summary>
        public void Init()
        {
            m_lastCheckStaminaStamp = TimeUtility.CurTimestamp;
        }

		public void Reset()
		{
			// Clears every counter and restarts the clock; the reset time goes back to the same
			// 1970 value the constructor sets.
			m_todayExp = 0;
			m_canRewardExp = 0;
			m_attemptChest = 0;
			m_platformChest = 0;
			m_mobaChest = 0;
			m_lastCheckStaminaStamp = TimeUtility.CurTimestamp;
			m_lastResetTodayAFKExpTime = new DateTime(1970, 1, 1, 0, 0, 0);
		}

        /// <summary>
        /// Credits time since a saved stamp to today's experience: saved 1000, now 1250 and
        /// SecondToExp 60 give 250 / 60 = 4 units. No daily boundary split or stamina check is
        /// applied here.
        /// </summary>
        public void InitForEnter(double lastCheckStaminaStamp)
        {
            double curStamp = TimeUtility.CurTimestamp;
            double deltStamp = curStamp - lastCheckStaminaStamp;
            // The cast applies to deltStamp before the division, so fractional seconds are dropped
            // and integer division truncates the rest.
            int exp = (int)deltStamp / m_config.SecondToExp;

            if (exp > 0)
            {
                m_todayExp += exp;
                // If no whole unit was earned, m_lastCheckStaminaStamp keeps its previous value
                // rather than taking the passed stamp.
                m_lastCheckStaminaStamp = curStamp;
            }
        }

	    /// <summary>
	    /// Returns true only when a daily boundary was crossed and today's experience was banked. A
	    /// boundary at or before serverStartTime still updates the reset time but banks nothing.
	    /// </summary>
	    public bool UpdateStaminaExp(int curStamina, DateTime serverStartTime)
	    {
		    bool bCross24Hours = false;
			double curStamp = TimeUtility.CurTimestamp;
			DateTime curTime = DateTime.Now;
		    if (m_config == null)
		    {
			    return bCross24Hours;
		    }

            // Below max stamina no idle experience accrues; the clock is pulled to now, so refill
            // time is never counted later.
            if (curStamina < m_config.StaminaMax)
            {
                m_lastCheckStaminaStamp = curStamp;
				if (Helper.IsInterval24Hours(m_lastResetTodayAFKExpTime))
				{
					// With StaminaRewardTime 5, a check at 03:00 sets yesterday 05:00 and a check
					// at 10:00 sets today 05:00.
					m_lastResetTodayAFKExpTime = new DateTime(curTime.Year, curTime.Month, curTime.Day, m_config.StaminaRewardTime, 0, 0);
					if (curTime.Hour < m_config.StaminaRewardTime)
					{
						m_lastResetTodayAFKExpTime = m_lastResetTodayAFKExpTime.AddDays(-1);
					}
					if (m_lastResetTodayAFKExpTime > serverStartTime)
					{
						// Banks today's total without adding new time, since none accrues below
						// max stamina.
						AddExp(m_todayExp);
						m_todayExp = 0;
						bCross24Hours = true;
					}
				}
				return bCross24Hours;
		    }

            if (Helper.IsInterval24Hours(m_lastResetTodayAFKExpTime))
			{
                m_lastResetTodayAFKExpTime = new DateTime(curTime.Year, curTime.Month, curTime.Day, m_config.StaminaRewardTime, 0, 0);
                if (curTime.Hour < m_config.StaminaRewardTime)
                {
                    m_lastResetTodayAFKExpTime = m_lastResetTodayAFKExpTime.AddDays(-1);
                }
                
                if (m_lastResetTodayAFKExpTime > serverStartTime)
                {
                    int exp = 0;
                    // lastR0 is the boundary just crossed: time before it belongs to the old day,
                    // time after it to the new one.
                    double lastR0 = TimeUtility.DateTimeToStamp(m_lastResetTodayAFKExpTime);
                    // If the last check is already past the boundary, this difference is negative
                    // and the exp > 0 test skips it.
                    double deltStamp = lastR0 - m_lastCheckStaminaStamp;
                    exp = (int)deltStamp / m_config.SecondToExp;
                    if (exp > 0)
                    {
                        m_todayExp += exp;
                    }
                    // With SecondToExp 60, a last check 600 s before the boundary and now 300 s
                    // after it bank 10 units here, then start the new day with 5.
                    AddExp(m_todayExp);

                    m_todayExp = 0;

                    double deltStamp2 = 0.0d;
                    // 最近一次记录时间早于上次清除今日经验时间，那么计算从上次清除今日经验时间开始
                    // 否则从最近一次记录时间开始
                    if (m_lastCheckStaminaStamp > lastR0)
                    {
                        deltStamp2 = curStamp - m_lastCheckStaminaStamp;
                    }
                    else
                    {
                        deltStamp2 = curStamp - lastR0;
                    }
                    exp = (int)deltStamp2 / m_config.SecondToExp;
                    if (exp > 0)
                    {
                        m_todayExp += exp;
                    }

                    m_lastCheckStaminaStamp = curStamp;

                    bCross24Hours = true;
                }
			}
			else
			{
                // No boundary was crossed. The stamp moves only when at least one unit is earned,
                // so shorter gaps keep adding up across calls.
                double deltStamp = curStamp - m_lastCheckStaminaStamp;
                int exp = (int) deltStamp / m_config.SecondToExp;

                if (exp > 0)
                {
                    m_todayExp += exp;
                    m_lastCheckStaminaStamp = curStamp;
                }
			}

			return bCross24Hours;
        }

        /// <summary>
        /// Zeros only the three chest counters, leaving experience and clocks as they are.
        /// </summary>
        public void ClearChest()
        {
            m_attemptChest = 0;
            m_platformChest = 0;
            m_mobaChest = 0;
        }

        public void AddMpveChest(int type, int chest)
        {
            // Int32.MaxValue as the level satisfies any level lock requirement.
            AddMpveChest(type, chest, Int32.MaxValue);
        }
        public void AddMpveChest(int type, int chest, int level)
        {
            // Type codes other than these three are ignored.
            switch (type)
            {
                case 4011:
                    AddAttempChest(chest, level);
                    break;
                case 4032:
                    AddMobaChest(chest, level);
                    break;
                case 4031:
                    AddPlatformChest(chest, level);
                    break;
                default:
                    break;
            }
        }

        public List<int> GetChestType()
        {
            // A new list is built on each call, in the order moba, attempt, platform.
            List<int> chestType = new List<int>();
            chestType.Add((int)TaskConstant.TaskType.TASK_TYPE_MOBA_CHEST);
            chestType.Add((int)TaskConstant.TaskType.TASK_TYPE_ATTEMPT_CHEST);
            chestType.Add((int)TaskConstant.TaskType.TASK_TYPE_PLATFORM_CHEST);
            return chestType;
        }

        public int GetChest(int type)
        {
            // Any code other than the three handled below returns 0.
            int chest = 0;
            switch (type)
            {
                case 4011:
                    chest = m_attemptChest;
                    break;
                case 4032:
                    chest = m_mobaChest;
                    break;
                case 4031:
                    chest = m_platformChest;
                    break;
                default:
                    break;
            }

            return chest;
        }

        private void AddAttempChest(int chest, int level)
        {
            // Level lock entry 14 gates this counter; if the entry is missing nothing is added.
            LevelLock info = LevelLockProvider.Instance.GetLevelLock(14);
            if (info != null && level >= info.m_Level)
            {
                // chest may be negative to deduct. The result is clamped to 0..MaxChest: with
                // MaxChest 5 and a count of 4, adding 3 gives 5 and adding -10 gives 0.
                m_attemptChest += chest;
                if (m_config != null && m_attemptChest > m_config.MaxChest)
                {
                    m_attemptChest = m_config.MaxChest;
                }
                if (m_attemptChest < 0)
                {
                    m_attemptChest = 0;
                }
            }
        }
        private void AddPlatformChest(int chest, int level)
        {
            // Same rules as AddAttempChest, gated by level lock entry 22.
            LevelLock info = LevelLockProvider.Instance.GetLevelLock(22);
            if (info != null && level >= info.m_Level)
            {
                m_platformChest += chest;
                if (m_config != null && m_platformChest > m_config.MaxChest)
                {
                    m_platformChest = m_config.MaxChest;
                }
                if (m_platformChest < 0)
                {
                    m_platformChest = 0;
                }
            }
        }
        private void AddMobaChest(int chest, int level)
        {
            // Same rules as AddAttempChest, gated by level lock entry 25.
            LevelLock info = LevelLockProvider.Instance.GetLevelLock(25);
            if (info != null && level >= info.m_Level)
            {
                m_mobaChest += chest;
                if (m_config != null && m_mobaChest > m_config.MaxChest)
                {
                    m_mobaChest = m_config.MaxChest;
                }
                if (m_mobaChest < 0)
                {
                    m_mobaChest = 0;
                }
            }
        }

        private void AddExp(int exp)
        {
            if (m_config == null)
            {
                return;
            }
            // With ExpMax 1000 and a pool of 900, adding 300 leaves 1000.
            m_canRewardExp += exp;
            if (m_canRewardExp > m_config.ExpMax)
            {
                m_canRewardExp = m_config.ExpMax;
            }
        }

        public int TodayExp
        {
            get { return m_todayExp; }
            set { m_todayExp = value; }
        }

        /// <summary>
        /// These setters store values directly, bypassing the ExpMax and MaxChest caps.
        /// </summary>
        public int CanRewardExp
        {
            get { return m_canRewardExp; }
            set { m_canRewardExp = value; }

        }

        public double LastCheckStaminaStamp
        {
            get { return m_lastCheckStaminaStamp; }
            set { m_lastCheckStaminaStamp = value; }
        }

        public DateTime LastResetTodayAFKExpTime
        {
            get { return m_lastResetTodayAFKExpTime; }
            set { m_lastResetTodayAFKExpTime = value; }
        }

        public int AttemptChest
        {
            get { return m_attemptChest; }
            set { m_attemptChest = value; }
        }

        public int PlatformChest
        {
            get { return m_platformChest; }
            set { m_platformChest = value; }
        }

        public int MobaChest
        {
            get { return m_mobaChest; }
            set { m_mobaChest = value; }
        }

        public int ChestLevel
        {
            get { return m_chestLevel; }
            set { m_chestLevel = value; }
        }

        public int ChestPrice
        {
            get { return m_chestPrice; }
            set { m_chestPrice = value; }
        }
    }
}
