/*
 * Lets callers read item ids, item counts and drop bags from any award table through one
 * interface, keyed by hero id or by user score.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 奖励表(AttemptAward、MobaAward、PairAward、PlatformDefenseAward)共用的取奖励接口，
    /// 各表以内部适配类实现。
    /// </summary>
    public interface BaseAwardConfig
    {
        List<int> GetItemIdListByHeroId(int heroId);
        List<int> GetItemCountList(int userScore);
        void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList);
    }
}
