/*
 * Each hit kind is its own bit (1, 2, 4), so values can be OR-combined.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    [ComVisible(true)]
    public enum ImpactDamageFlag
    {
        IS_KILLER = 0x01, // 杀人的一击
        IS_CRITICAL = 0x02, // 致命一击
        IS_ORDINARY = 0x04, // 平常一击
    }

}
