namespace MitaTec
{
    public enum LootOperateResult
    {
        /// <summary>
        /// Every success code here is below 10 and every failure code is 10 or above.
        /// Failure_Unknow at 20 is the highest value the logic side sends; 21 and 22 only name tips.
        /// </summary>
        Succeed = 0,            //开启成功
        Succeed_Open = 1,       //他人战报返回成功
        Succeed_GetAward = 2,    //已领取返回成功
        Succeed_Match = 3,      //匹配成功

        Failure_AlreadyOpen = 10,       //已开启
        Failure_LackVitality = 11,      //体力不足
        Failure_OrderError = 12,        //序号错误
        Failure_NotFindTarget = 13,     //找不到目标
        Failure_AlreadyGain = 14,       //已领取
        Failure_NullTeam = 15,          //队伍空
        Failure_CostError = 16,         //开启消耗错误
        Failure_TimeError = 17,         //今日开启次数错误
        Failure_AlreadyInMatch = 18,    //在匹配中
        Failure_Overflow = 19,          //背包放不下了（如果同时领取了金币和其他，并且已经领取了金币，再次领取的时候如果背包放不下这会出）
        Failure_Unknow = 20,          //未知错误

        // The names the loot screen uses for the same results.
        Success = Succeed_GetAward,
        MatchSuccess = Succeed_Match,
        CostVitalityFailed = Failure_LackVitality,
        NoBackPacket = Failure_Overflow,
        // Tips the loot screen has for results the logic side does not send.
        Demoted = 21,
        SceneNameError = 22,
    }

}
