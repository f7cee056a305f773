namespace MitaTec
{
    public enum MagicOperationResult
    {
        /// <summary>
        /// Successes are 0 and 1, failures run from 10 to 18 (19 to 21 only name tips of the screens),
        /// and Sync at 99 is neither.
        /// </summary>
        Succeed_Inlay = 0,      //魔石镶嵌成功
        Succeed_Compound = 1,   //魔石合成成功

        Failure = 10,           //错误
        Failure_NotMagic = 11, //魔石不存在
        Failure_NoneEquipPos = 12,  //装备位置不存在
        Failure_NoneMagic = 13,  //镶嵌石头不存在
        Failure_InvalidType = 14,   //类型不合法
        Failure_InvalidPos = 15,    //位置不合法
        Failure_LackMoney = 16,    //金币不足
        Failure_LackMagic = 17,    //材料不足
        Failure_BagOverflow = 18,   //背包不足
        Sync = 99,              //用来表示同步的结果

        // The names the magic screens use for the same results.
        MR_OK = Succeed_Inlay,
        Magic_Success = Succeed_Inlay,
        MR_COMPOUND_OK = Succeed_Compound,
        MOR_SUCCESS = Succeed_Compound,
        MR_UNKNOWN_ERR = Failure,
        MR_NO_INLAY = Failure_NoneMagic,
        MR_ALREADY_HAS_SAME_TYPE_MAGIC = Failure_InvalidType,
        MR_WRONG_PLACE_INLAY = Failure_InvalidPos,
        MR_USE_SCORE_NOT_ENOUGH = Failure_LackMoney,
        MR_NO_MEMORY = Failure_BagOverflow,
        // Tips the screens have for results the logic side does not send.
        MR_MAX_LEVEL = 19,
        MR_ROLE_LEVEL_NOT_ENOUGH = 20,
        MR_DECOMPOUND_MAGIC_FAILED = 21,
    }

}
