/*
 * Holds a player's secret-area trial state for three difficulties. It keeps per-difficulty attempt
 * counts, floors reached, and saved hit points, energy and partner hit points, plus the current
 * and last fought difficulty. Arrays are returned directly, so callers update them in place by
 * difficulty index. Reset restores the per-difficulty values to their start and clears the current
 * difficulty.
 */
using System.Collections.Generic;

namespace MitaTec
{
    public class SecretAreaTrial
    {
        private Difficulty _SecretAreaFightNow; // 正在挑战的难度
        private int[] _SecretAreafightNum = new int[3];   // 秘境挑战的次数，对应三种难度
        private int[] _SecretAreafightSegments = new int[3];    // 秘境挑战层数

        private Difficulty _SecretAreaFought;       // 已经挑战的难度
        private int[] _SecretAreaHp = { 1000, 1000, 1000 }; //保存玩家战斗阵亡后的血量 默认三个难度都是满血
        private int[] _SecretAreaMp = { 1000, 1000, 1000 };

        private int[] _PartnerHp = { 1000, 1000, 1000 };
        private List<int> _CheckNumbers;//根据战斗副本扫荡次数做咯处理，把所有扫荡到的最小CheckNumber存下来，不然会导致扫荡层数跳的问题

        /// <summary>
        /// The constructor rebuilds the arrays with full values and then calls Reset, so a new
        /// trial starts with zero counts and 1000 in every stat.
        /// </summary>
        public SecretAreaTrial()
        {
            _SecretAreaFightNow = Difficulty.None;
            _SecretAreaFought = Difficulty.None;
            _SecretAreaHp = new int[] { 1000, 1000, 1000 };
            _SecretAreaMp = new int[] { 1000, 1000, 1000 };
            _PartnerHp = new int[] { 1000, 1000, 1000 };
            _CheckNumbers = new List<int>();
            Reset();
        }

        /// <summary>
        /// 正在挑战的难度
        /// </summary>
        public Difficulty SecretAreaFightNow
        {
            get { return _SecretAreaFightNow; }
            set { _SecretAreaFightNow = value; }
        }

        /// <summary>
        /// 秘境挑战的次数，对应三种难度
        /// </summary>
        public int[] SecretAreafightNum
        {
            get { return _SecretAreafightNum; }
        }

        /// <summary>
        /// 秘境挑战层数
        /// </summary>
        public int[] SecretAreafightSegments
        {
            get { return _SecretAreafightSegments; }
        }
        /// <summary>
        /// 已经挑战的难度
        /// </summary>
        public Difficulty SecretAreaFought
        {
            get { return _SecretAreaFought; }
            set { _SecretAreaFought = value; }
        }

        /// <summary>
        /// 保存玩家战斗阵亡后的血量 默认三个难度都是满血
        /// </summary>
        public int[] SecretAreaHp
        {
            get { return _SecretAreaHp; }
        }
        public int[] SecretAreaMp
        {
            get { return _SecretAreaMp; }
        }
        public int[] PartnerHp
        {
            get { return _PartnerHp; }
        }
        public List<int> CheckNumbers
        {
            get { return _CheckNumbers; }
        }
        /// <summary>
        /// Every stat slot is reset to 1000 and both counts to 0. SecretAreaFought and CheckNumbers
        /// are left unchanged.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < 3; i++)
            {
                SecretAreafightNum[i] = 0;
                SecretAreafightSegments[i] = 0;
                _SecretAreaHp[i] = 1000;
                _SecretAreaMp[i] = 1000;
                _PartnerHp[i] = 1000;
            }
            SecretAreaFightNow = Difficulty.None;
        }

    }
}
