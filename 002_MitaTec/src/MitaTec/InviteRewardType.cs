namespace MitaTec
{
	/// <summary>
    /// 邀请奖励类型
    /// </summary>
    public enum InviteRewardType
        : int
    {
		/// <summary>
        /// 无效值
        /// </summary>
        InviteReward_Invalid = 0,

        /// <summary>
        /// 被邀请人奖励 
        /// </summary>
        InviteReward_Invitee,


        /// <summary>
        /// 邀请人奖励
        /// </summary>
        InviteReward_Inviter,
    };
}
