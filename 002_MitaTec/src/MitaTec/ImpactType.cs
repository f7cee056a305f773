using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// Values start at 1, so a zero-initialised ImpactType matches no named member.
    /// </summary>
    [ComVisible(true)]
    public enum ImpactType
    {
		
        /// <summary>
        /// BUFF buff 类表现产生的效果
        /// </summary>
        BUFF = 1,
		
        /// <summary>
        /// INSTANT 瞬时类，可能仅在 Impact 期间存在
        /// </summary>
        INSTANT = 2,
		
        /// <summary>
        /// PASSIVED 被动技能产生的效果
        /// </summary>
        PASSIVE = 3,

        /// <summary>
        /// 技能标记类，重生时不停止其逻辑
        /// </summary>
        IMPACT_TYPE_SKILLFLAG = 4,
	    
    };

}
