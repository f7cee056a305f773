/*
 * Result codes of a lottery draw. Success and OK are aliases of Succeed (0), so ItemNotEnough is
 * 1.
 */
namespace MitaTec
{
    /// <summary>
    /// Result of a lottery draw.
    /// </summary>
    public enum LotteryOpResult
    {
        Succeed = 0,
        Success = Succeed,
        OK = Succeed,
        ItemNotEnough,
        GemNotEnough,
        MoneyNotEnough,
        ConfigError,
        ItemCountNotEnough,
        TimesNotEnough,
        Failure_LackOfGold,
        Failure_LackOfDiamond,
    }
}
