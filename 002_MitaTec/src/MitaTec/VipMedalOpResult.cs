namespace MitaTec
{
    /// <summary>
    /// Result of a vip medal operation as the lobby sends it.
    /// </summary>
    public enum VipMedalOpResult
    {
        Succeed = 0,
        RE_SUCCESSED = Succeed,
        ER_FAILED_VIP_LEVEL_NO_HIGHER,
        ER_FALIED_VIP_MEDAL_LEVEL_MAX,
        ER_FAILED_DB,
    }
}
