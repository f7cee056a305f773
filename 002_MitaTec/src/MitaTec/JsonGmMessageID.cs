namespace MitaTec
{
    /// <summary>
    /// Message numbers for the admin web console. Members are implicitly numbered, so inserting or
    /// reordering shifts every later value.
    /// </summary>
    public enum JsonGmMessageID
    {
        Zero = 0,						//服务器场景会使用字符串为“0”来做阻塞BeginReceive

        // 登陆为双账户的WEB系统
        AccountLogin,
        /// <summary>
        /// AccountLogin is 1 and AccountLoginResult is 2 here. JsonMessageID gives the same names 5
        /// and 6.
        /// </summary>
        AccountLoginResult,
        AccountLogout,
        ModifyPassword,
        ModifyPasswordResult,
        UserHeartbeat,

        // 为GM系统发送的用户消息
        MsgForWeb,

        /// <summary>
        /// MsgForWeb already evaluates to 7, so this names the last used value itself. Values 1 to
        /// 7 are all taken, and a member added above this line pushes MsgForWeb to 8, onto
        /// Node_Unused_ID_Start.
        /// </summary>
        Node_Used_ID_End = 7,			//子节点已经使用ID的上限，保留了7个id

        /// <summary>
        /// Value 8 names no message. GmKickUser, the first member after it, is 9,
        /// GmGeneralOperation is 26 and MaxNum is 27.
        /// </summary>
        Node_Unused_ID_Start = 8,		//子节点未用ID的起始值

        /// <summary>
        /// 强制用户下线，用于讲某个角色踢下线
        /// </summary>
        GmKickUser,

        /// <summary>
        /// 封停某个用户
        /// 控制玩家，将账号锁定，不允许登陆
        /// </summary>
        GmLockUser,

        /// <summary>
        /// 解封某个用户
        /// </summary>
        GmUnlockUser,

        /// <summary>
        /// 发布公告
        /// 发布公告，用于为游戏所有人发送一个公告
        /// </summary>
        GmPublishNotice,

        /// <summary>
        /// 个人邮件，用于给指定的几个角色发送邮件
        /// </summary>
        GmSendMail,

        /// <summary>
        ///   个人经验， 为特定的某个角色添加一定的经验
        /// </summary>
        GmAddExp,

        /// <summary>
        /// 设置最大用户数，允许通过GM后台设置游戏服务器的最大用户数
        /// </summary>
        GmUpdateMaxUserCount,

        /// <summary>
        /// 调用某用户的信息，用玩家的GUID查询角色信息，返回角色昵称、性别、职业、国家、阵营、等级、金钱和游戏币等信息，具体字段请与游戏制作人沟。
        /// </summary>
        GmQueryUserByGuid,

        /// <summary>
        /// 调用某用户的信息，用玩家的角色昵称查询角色信息，返回角色昵称、性别、职业、国家、阵营、等级、金钱和游戏币等信息，具体字段请与游戏制作人沟通。
        /// </summary>   
        GmQueryUserByNickname,

        /// <summary>
        /// 平台付费结果到账通知，用于通知充值成功。
        /// </summary>
        GmPayResult,

        /// <summary>
        /// 调用账号，调用账号信息，返回账号的guid
        /// </summary>
        GmQueryAccount,

        /// <summary>
        /// 首页公告
        /// 这里不需要回应
        /// </summary>
        GmHomeNotice,

        /// <summary>
        /// 禁言，设定结束时间，已得到用户用户将无法发送聊天信息。
        /// </summary>
        GmForbidChat,
        /// <summary>
        /// 用于网页GM多角色调用码查询
        /// </summary>
        GmQueryUserByFuzzyNickname,

        /// <summary>
        /// GM调用码
        /// </summary>
        GmCode,

        /// <summary>
        /// 重置玩家某些类型的消耗品的销售次数
        /// </summary>
        GmResetConsumeGoodsCount,
        /// <summary>
        /// 恢复未到账的充值
        /// </summary>
        GmRestorePayment,
        /// <summary>
        /// 定制化运营
        /// </summary>
        GmGeneralOperation,

        /// <summary>
        /// 最大消息数，必须放在最后
        /// </summary>
        MaxNum
    }
}
