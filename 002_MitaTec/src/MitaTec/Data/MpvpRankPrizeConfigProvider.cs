/*
 * Declares an empty sealed class with no fields or methods.
 */
namespace MitaTec.Data
{
    public sealed class MpvpRankPrizeConfigProvider
    {
    }
}
