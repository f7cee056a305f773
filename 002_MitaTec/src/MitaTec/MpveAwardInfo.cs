/*
 * Holds the reward-chest data for one dungeon type: per-floor difficulty, chest count and draw
 * count, plus parallel lists of selected reward indexes and claimed flags.
 */
#region

using System.Collections.Generic;

#endregion

namespace MitaTec
{
    /// <summary>
    /// 副本奖励
    /// </summary>

    public class MpveAwardInfo
    {
        public int SceneType;                     // 副本类型
        public List<SceneDifficulty> SceneDifficulty;   // 副本每一层的难度
        public int AwardCount;                          // 宝箱的数量
        public int DareCount;                           //抽取宝箱的次数，增加抽取的次数就算买的

        public List<int> AwardIndex;          // 选中普通奖励的物品id
        public List<bool> IsGet;

        /// <summary>
        /// All three lists start empty so callers can add to them without null checks.
        /// </summary>
        public MpveAwardInfo()
        {
            SceneDifficulty = new List<SceneDifficulty>();
            AwardIndex = new List<int>();
            IsGet = new List<bool>();
        }
    }
}
