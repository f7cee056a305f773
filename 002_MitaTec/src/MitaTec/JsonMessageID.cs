namespace MitaTec
{
    /// <summary>
    /// Message numbers for client and login-node traffic. Every member after Zero takes its value
    /// implicitly, one above the previous member. Inserting, deleting or reordering a member
    /// therefore shifts the value of everything after it. Any code that stores or exchanges these
    /// values as numbers must be built from the same ordering, so new IDs belong directly above
    /// MaxNum.
    /// </summary>
    public enum JsonMessageID
    {
        /// <summary>
        /// 服务器场景会使用字符串为“0”来做阻塞，BeginReceive
        /// </summary>
        Zero = 0,
        /// <summary>
        /// Logout is 1, and values count up by one from here: NodeJsRegister is 2, UserHeartbeat 4,
        /// AccountLogin 5, and SystemChatWorldResult ends this block at 22.
        /// </summary>
        Logout,

        NodeJsRegister,//注册节点
        NodeJsRegisterResult,//注册节点返回

        /// <summary>
        /// 心跳包
        /// </summary>
        UserHeartbeat,

        /// <summary>
        /// 账号登陆
        /// </summary>
        AccountLogin,
        /// <summary>
        /// AccountLoginResult is 6 here but 2 in JsonGmMessageID. UserHeartbeat, AccountLogin,
        /// AccountLogout, GmPayResult and GmCode also appear in both enums with different values,
        /// so a number from one enum must never be cast to the other.
        /// </summary>
        AccountLoginResult,
        AccountLogout,

        /// <summary>
        /// 返回登陆角色列表
        /// </summary>
        RoleListResult,

        /// <summary>
        /// 返回昵称检测结果
        /// </summary>
        CreateNicknameResult,

        /// <summary>
        /// 新建角色结果
        /// </summary>
        CreateRoleResult,

        /// <summary>
        /// 角色进入
        /// </summary>
        RoleEnter,

        /// <summary>
        /// 角色进入结果
        /// </summary>
        RoleEnterResult,

        /// <summary>
        /// 账号激活结果
        /// </summary>
        ActivateAccountResult,

        /// <summary>
        /// 版本号验证
        /// </summary>
        VersionVerify,

        /// <summary>
        /// 返回版本验证结果
        /// </summary>
        VersionVerifyResult,

        /// <summary>
        /// 空角色直接登录
        /// </summary>
        DirectLogin,

        /// <summary>
        /// 用户被迫断开
        /// </summary>
        KickUser,

        /// <summary>
        /// Client向LoginAuth询问排队人数
        /// </summary>
        GetQueueingCount,

        /// <summary>
        /// LoginAuth向Client反馈排队人数
        /// </summary>
        QueueingCountResult,

        /// <summary>
        /// 同步首页公告
        /// </summary>
        SyncHomeNotice,

        //世界聊天
        ChatWorldResult,

        //系统世界聊天信息
        SystemChatWorldResult,

        /********《《Node_Used_ID_End 用于帧状态同步服务器分割ID》》********
         * 这里填写最大节点数，一定要小于1000*/
        Node_Used_ID_End = 120, //节点已经使用ID的上限

        /// <summary>
        /// The explicit 120 and 121 pin this boundary. Values 23 to 119 are free for more node
        /// messages, and adding them above Node_Used_ID_End shifts nothing below. If that block
        /// ever reaches 120, the new member silently shares a value with Node_Used_ID_End, because
        /// C# accepts duplicate enum values. Value 121 itself names no message; RequestMatch, the
        /// first member after it, is 122.
        /// </summary>
        Node_Unused_ID_Start = 121, //节点未用ID的起始值
        /********《《Node_Used_ID_End 用于帧状态同步服务器分割ID》》********/

        /// <summary>
        /// 匹配请求
        /// </summary>
        RequestMatch,

        /// <summary>
        /// 退出匹配
        /// </summary>
        CancelMatch,

        /// <summary>
        /// 返回匹配中的用户，和超时用户
        /// </summary>
        MatchResult,

        /// <summary>
        /// 匹配进入
        /// </summary>
        StartGame,

        /// <summary>
        /// 进入房间结果
        /// </summary>
        StartGameResult,

        /// <summary>
        /// 退出房间
        /// </summary>
        QuitRoom,

        /// <summary>
        /// 同步退出房间
        /// </summary>
        SyncQuitRoom,

        /// <summary>
        /// 好友申请
        /// </summary>
        AddFriend,

        /// <summary>
        /// 申请好友结果
        /// </summary>
        AddFriendResult,

        /// <summary>
        /// 确认邀请入队
        /// </summary>
        ConfirmFriend,

        /// <summary>
        /// 删除好友
        /// </summary>
        DelFriend,

        /// <summary>
        /// 删除好友结果
        /// </summary>
        DelFriendResult,

        /// <summary>
        /// 好友列表
        /// </summary>
        FriendList,

        /// <summary>
        /// 同步好友列表
        /// </summary>
        SyncFriendList,

        /// <summary>
        /// 同步对方取消查找队友
        /// </summary>
        SyncCancelFindTeam,

        /// <summary>
        /// 添加黑名单
        /// </summary>
        AddBlack,

        /// <summary>
        /// 添加黑名单结果
        /// </summary>
        AddBlackResult,

        /// <summary>
        /// 删除黑名单
        /// </summary>
        DelBlack,

        /// <summary>
        /// 拒绝好友
        /// </summary>
        RefuseFriend,

        /// <summary>
        /// 同步组队状态
        /// </summary>
        SyncTeamingState,

        /// <summary>
        /// PVE数据请求
        /// </summary>
        SinglePVE,

        /// <summary>
        /// 通知服务器战斗结果
        /// </summary>
        RequestGowBattleResult,

        /// <summary>
        /// 同步战斗结果
        /// </summary>
        SyncGowBattleResult,

        /// <summary>
        /// 丢弃道具
        /// </summary>
        DiscardItem,

        /// <summary>
        /// 丢弃道具结果
        /// </summary>
        DiscardItemResult,

        /// <summary>
        /// 装备穿戴
        /// </summary>
        MountEquipment,
        /// <summary>
        /// Value 148, one above MountEquipment at 147, counting up from RequestMatch at 122.
        /// </summary>
        MountEquipmentResult,

        /// <summary>
        /// 装备脱卸
        /// </summary>
        UnmountEquipment,
        /// <summary>
        /// UnmountEquipmentResult is 150. The next three members, RoleList, CreateNickname and
        /// CreateRole, are 151 to 153. The replies named RoleListResult, CreateNicknameResult and
        /// CreateRoleResult sit at 8 to 10, below the node boundary, so a request and a reply with
        /// matching names need not hold adjacent values.
        /// </summary>
        UnmountEquipmentResult,

        /// <summary>
        /// 角色列表
        /// </summary>
        RoleList,

        /// <summary>
        /// 昵称创建
        /// </summary>
        CreateNickname,

        /// <summary>
        /// 新建角色
        /// </summary>
        CreateRole,

        /// <summary>
        /// 技能穿戴
        /// </summary>
        MountSkill,
        MountSkillResult,

        /// <summary>
        /// 技能脱卸
        /// </summary>
        UnmountSkill,
        UnmountSkillResult,

        /// <summary>
        /// 技能升级
        /// </summary>
        UpgradeSkill,
        UpgradeSkillResult,

        /// <summary>
        /// 解锁技能
        /// </summary>
        UnlockSkill,
        UnlockSkillResult,

        /// <summary>
        /// 技能切换
        /// </summary>
        SwapSkill,
        SwapSkillResult,

        /// <summary>
        /// 装备强化
        /// </summary>
        UpgradeItem,
        UpgradeItemResult,

        /// <summary>
        /// 角色升级
        /// </summary>
        UserLevelup,

        /// <summary>
        /// 保存技能配置
        /// </summary>
        SaveSkillPreset,

        /// <summary>
        /// 激活账号
        /// </summary>
        ActivateAccount,

        /// <summary>
        /// 体力变化
        /// </summary>
        SyncStamina,

        /// <summary>
        /// 通关某个关卡
        /// </summary>
        StageClear,
        StageClearResult,

        /// <summary>
        /// 增加游戏道具
        /// </summary>
        AddAssets,
        AddAssetsResult,

        /// <summary>
        /// 增加装备
        /// </summary>
        AddItem,
        AddItemResult,

        /// <summary>
        /// 技能提幕
        /// </summary>
        LiftSkill,
        LiftSkillResult,

        /// <summary>
        /// 购买体力
        /// </summary>
        BuyStamina,
        BuyStaminaResult,

        /// <summary>
        /// 取得任务奖励
        /// </summary>
        FinishMission,
        FinishMissionResult,

        /// <summary>
        /// 购买生命
        /// </summary>
        BuyLife,
        BuyLifeResult,

        /// <summary>
        /// 不屈解封
        /// </summary>
        UnlockLegacyResult,

        /// <summary>
        /// 不屈升级
        /// </summary>
        UpgradeLegacy,
        UpgradeLegacyResult,

        /// <summary>
        /// 为服务器指定更新战力
        /// </summary>
        UpdateFightingScore,

        /// <summary>
        /// 有新的邮件到来
        /// </summary>
        NotifyNewMail,

        /// <summary>
        /// 请求邮件列表
        /// </summary>
        GetMailList,

        /// <summary>
        /// 领取邮件
        /// </summary>
        ReceiveMail,

        /// <summary>
        /// 同步邮件
        /// </summary>
        SyncMailList,

        /// <summary>
        /// 重置讨伐
        /// </summary>
        ExpeditionReset,
        ExpeditionResetResult,

        /// <summary>
        /// 请求挑战讨伐某个星域
        /// </summary>
        RequestExpedition,
        RequestExpeditionResult,

        /// <summary>
        /// 讨伐结束
        /// </summary>
        FinishExpedition,
        FinishExpeditionResult,

        /// <summary>
        /// 讨伐结束后领取宝箱
        /// </summary>
        ExpeditionAward,
        ExpeditionAwardResult,

        /// <summary>
        /// 请求地图数据
        /// </summary>
        GetGowStarList,
        SyncGowStarList,

        /// <summary>
        /// 请求讨伐地图信息
        /// </summary>
        QueryExpeditionInfo,

        /// <summary>
        /// 阅读邮件
        /// </summary>
        ReadMail,

        /// <summary>
        /// 同步某个角色讨伐失败
        /// </summary>
        ExpeditionFailure,

        /// <summary>
        /// 点金
        /// </summary>
        MidasTouch,
        MidasTouchResult,

        /// <summary>
        /// 重置每日任务
        /// </summary>
        ResetDailyMissions,

        /// <summary>
        /// GM每日任务重置
        /// </summary>
        GMResetDailyMissions,

        /// <summary>
        /// 查询好友信息
        /// </summary>
        QueryFriendInfo,

        /// <summary>
        /// 请求好友信息结果
        /// </summary>
        QueryFriendInfoResult,

        /// <summary>
        /// 任务完成状态
        /// </summary>
        MissionCompleted,

        /// <summary>
        /// 同步通知内容
        /// </summary>
        SyncNoticeContent,

        /// <summary>
        /// 好友上线
        /// </summary>
        FriendOnline,

        /// <summary>
        /// 好友下线
        /// 
        /// </summary>
        FriendOffline,

        /// <summary>
        /// 新鲜血液
        /// </summary>
        SyncGroupUsers,

        /// <summary>
        /// 请求入群结果
        /// </summary>
        RequestJoinGroupResult,

        /// <summary>
        /// 确认加入群聊
        /// </summary>
        ConfirmJoinGroupResult,
        /// <summary>
        /// 群组邀请
        /// </summary>
        PinviteTeam,

        /// <summary>
        /// 请求加入群
        /// </summary>
        RequestJoinGroup,

        /// <summary>
        /// 确认人员加入群
        /// </summary>
        ConfirmJoinGroup,

        /// <summary>
        /// 退出群组
        /// </summary>
        QuitGroup,

        /// <summary>
        /// 请求群信息
        /// </summary>
        RequestGroupInfo,

        /// <summary>
        /// 同步群组邀请
        /// </summary>
        SyncPinviteTeam,

        /// <summary>
        /// 灵行升级
        /// </summary>
        AddXSoulExperience,

        /// <summary>
        /// 灵行升级结果
        /// </summary>
        AddXSoulExperienceResult,

        /// <summary>
        /// 同步退出群结果
        /// </summary>
        SyncLeaveGroup,

        /// <summary>
        /// 拒绝入群请求
        /// </summary>
        RefuseGroupRequest,

        /// <summary>
        /// 伙伴上阵
        /// </summary>
        SelectPartner,

        /// <summary>
        /// 伙伴上阵结果
        /// </summary>
        SelectPartnerResult,

        /// <summary>
        /// 伙伴升级
        /// </summary>
        UpgradePartnerLevel,

        /// <summary>
        /// 伙伴升级结果
        /// </summary>
        UpgradePartnerLevelResult,

        /// <summary>
        /// 伙伴阶段升级
        /// </summary>
        UpgradePartnerStage,

        /// <summary>
        /// 伙伴阶段升级返回
        /// </summary>
        UpgradePartnerStageResult,

        /// <summary>
        /// 获得伙伴
        /// </summary>
        GetPartner,

        /// <summary>
        /// 切换队长
        /// </summary>
        ChangeCaptain,

        /// <summary>
        /// 请求开始多人PVE
        /// </summary>
        StartMpve,

        /// <summary>
        /// 请求退出多人PVE
        /// </summary>
        QuitPve,

        /// <summary>
        /// 通知服务器多人PVE结果
        /// </summary>
        RequestMpveAward,

        /// <summary>
        /// 通知服务器多人PVE结果
        /// </summary>
        RequestMpveAwardResult,

        /// <summary>
        /// 更新位置
        /// </summary>
        UpdatePosition,

        /// <summary>
        /// 请求玩家列表
        /// </summary>
        RequestUsers,

        /// <summary>
        /// 返回玩家列表
        /// </summary>
        RequestUsersResult,

        /// <summary>
        /// 请求玩家位置
        /// </summary>
        RequestUserPosition,

        /// <summary>
        /// 返回玩家位置
        /// </summary>
        RequestUserPositionResult,

        /// <summary>
        /// 灵行变化
        /// </summary>
        XSoulChangeShowModel,

        /// <summary>
        /// 返回灵行变化
        /// </summary>
        XSoulChangeShowModelResult,

        /// <summary>
        /// 改变场景
        /// </summary>
        ChangeScene,

        /// <summary>
        /// 同步多人PVE结果
        /// </summary>
        MpveResult,

        /// <summary>
        /// 伙伴碎片合成
        /// </summary>
        CompoundPartner,

        /// <summary>
        ///伙伴碎片合成结果
        /// </summary>
        CompoundPartnerResult,

        /// <summary>
        /// 扫荡
        /// </summary>
        SweepStage,

        /// <summary>
        /// 扫荡结果
        /// </summary>
        SweepStageResult,

        /// <summary>
        /// 请求查询玩家信息
        /// </summary>
        RequestPlayerInfo,

        /// <summary>
        /// 同步角色自己
        /// </summary>
        SyncPlayerInfo,

        /// <summary>
        /// 兑换物品
        /// </summary>
        ExchangeGoods,

        /// <summary>
        /// 兑换物品结果
        /// </summary>
        ExchangeGoodsResult,

        /// <summary>
        /// 请求购买体力
        /// </summary>
        RequestVigor,

        /// <summary>
        /// 同步体力信息
        /// </summary>
        SyncVigor,

        /// <summary>
        /// 操作过频
        /// </summary>
        TooManyOperations,

        /// <summary>
        /// 请求签到
        /// </summary>
        SignInAndGetReward,

        /// <summary>
        /// 请求签到结果
        /// </summary>
        SignInAndGetRewardResult,

        /// <summary>
        /// 同步签到情况
        /// </summary>
        SyncSignInCount,

        /// <summary>
        /// 同步多人PVE信息
        /// </summary>
        SyncMpveInfo,

        /// <summary>
        /// 设置新手完成标记
        /// </summary>
        SetNewbieFlag,

        /// <summary>
        /// 同步新手完成情况
        /// </summary>
        SyncNewbieFlag,

        /// <summary>
        /// 查询某场天梯
        /// </summary>
        QueryArenaInfo,
        ArenaInfoResult,

        /// <summary>
        /// 请求匹配查询
        /// </summary>
        QueryArenaMatchGroup,
        ArenaMatchGroupResult,

        /// <summary>
        /// 月卡过期
        /// </summary>
        MonthCardExpired,

        /// <summary>
        /// 同步金币副本进度
        /// </summary>
        SyncGoldTollgateInfo,

        /// <summary>
        /// 请求刷新神秘商店
        /// </summary>
        RequestRefreshExchange,

        /// <summary>
        /// 通知神秘商店结果
        /// </summary>
        RefreshExchangeResult,

        /// <summary>
        /// 竞技场开始挑战
        /// </summary>
        ArenaStartChallenge,
        ArenaStartChallengeResult,

        /// <summary>
        /// 竞技场单局结束
        /// </summary>
        ArenaChallengeOver,
        ArenaChallengeResult,

        /// <summary>
        /// 兑换礼包
        /// </summary>
        ExchangeGift,
        ExchangeGiftResult,

        /// <summary>
        /// 查询
        /// </summary>
        ArenaQueryRank,
        ArenaQueryRankResult,

        /// <summary>
        /// 竞技场伙伴调整
        /// </summary>
        ArenaChangePartners,
        ArenaChangePartnersResult,

        /// <summary>
        /// 竞技场挑战记录
        /// </summary>
        ArenaQueryHistory,
        ArenaQueryHistoryResult,

        /// <summary>
        /// 装备合成
        /// </summary>
        CompoundEquip,
        CompoundEquipResult,

        /// <summary>
        /// 设置具体的新手引导ID完成情况
        /// </summary>  
        SetNewbieActionFlag,

        /// <summary>
        /// 通知新手引导ID完成情况
        /// </summary>
        SyncNewbieActionFlag,

        ArenaBuyFightCount,
        ArenaBuyFightCountResult,

        /// <summary>
        /// 每周登录奖励
        /// </summary>
        WeeklyLoginReward,
        WeeklyLoginRewardResult,

        /// <summary>
        /// 竞技场开始一场战斗
        /// </summary>
        ArenaBeginFight,

        /// <summary>
        /// 获取在线奖励
        /// </summary>
        GetOnlineTimeReward,
        GetOnlineTimeRewardResult,

        /// <summary>
        /// 重置在线奖励数据
        /// </summary>
        ResetOnlineTimeRewardData,

        /// <summary>
        /// 重置每周奖励数据
        /// </summary>
        ResetWeeklyLoginRewardData,

        /// <summary>
        /// 记录玩家新手Flag
        /// </summary>
        RecordNewbieFlag,

        /// <summary>
        /// 同步战斗数据
        /// </summary>
        SyncCombatData,

        /// <summary>
        /// 服务器关机通知
        /// </summary>
        ServerShutdown,

        /// <summary>
        /// 上传个人帧速
        /// </summary>
        UploadFPS,

        /// <summary>
        /// 同步引导相关标记
        /// </summary>
        SyncGuideFlag,

        /// <summary>
        /// 请求挑战
        /// </summary>
        RequestDare,
        RequestDareResult,
        AcceptedDare,
        RequestDareByGuid,

        /// <summary>
        /// 重置军团推关每日奖励
        /// </summary>
        SyncResetGowPrize,

        /// <summary>
        /// 领取军团推关每日奖励
        /// </summary>
        RequestGowPrize,

        /// <summary>
        /// 军团相关操作结果
        /// </summary>
        CorpsOpResult,

        /// <summary>
        /// 创建军团
        /// </summary>
        CorpsCreate,

        /// <summary>
        /// 解散军团
        /// </summary>
        CorpsDissolve,

        /// <summary>
        /// 加入军团
        /// </summary>
        CorpsJoin,

        /// <summary>
        /// 退出军团
        /// </summary>
        CorpsQuit,

        /// <summary>
        /// 同意申请人申请
        /// </summary>
        CorpsAgreeClaimer,

        /// <summary>
        /// 拒绝申请人申请
        /// </summary>
        CorpsRefuseClaimer,

        /// <summary>
        /// 踢出军团
        /// </summary>
        CorpsKickout,

        /// <summary>
        /// 任命
        /// </summary>
        CorpsAppoint,

        /// <summary>
        /// 查询
        /// </summary>
        QueryCorpsInfo,

        /// <summary>
        /// 查询军团星级
        /// </summary>
        QueryCorpsStar,

        /// <summary>
        /// 装备天赋石
        /// </summary>
        EquipTalent,

        /// <summary>
        /// 装备天赋石
        /// </summary>
        EquipTalentResult,

        /// <summary>
        /// 卸载天赋石
        /// </summary>
        UnequipTalent,

        /// <summary>
        /// 设置军团公告
        /// </summary>
        SetCorpsNotice,

        /// <summary>
        /// 增加天赋石经验值
        /// </summary>
        AddTalentExperience,

        /// <summary>
        /// 用于支持跳过支付流程进行充值
        /// </summary>
        GmPay,

        /// <summary>
        /// 平台付费结果到账通知
        /// 
        /// 重名，使用GmPay
        /// </summary>
        GmPayResult,

        /// <summary>
        /// 领取VIP礼包
        /// </summary>
        GainVipReward,

        /// <summary>
        /// 领取VIP查询
        /// </summary>
        GainVipRewardResult,

        /// <summary>
        /// 查询所有可挑战的军团列表
        /// </summary>
        QueryValidCorpsList,

        /// <summary>
        /// 同步军团推关评价信息
        /// </summary>
        SyncGowRankInfo,

        /// <summary>
        /// 请求首充奖励
        /// </summary>
        GainFirstPayReward,

        /// <summary>
        /// 防止和充值冲突，这个既是请求又是回复
        /// </summary>
        GainFirstPayRewardResult,

        /// <summary>
        /// 购买时装
        /// </summary>
        BuyFashion,

        /// <summary>
        /// 购买时装结果
        /// </summary>
        BuyFashionResult,

        /// <summary>
        /// 穿戴时装
        /// </summary>
        DressFashion,

        /// <summary>
        /// 穿戴时装结果
        /// </summary>
        DressFashionResult,

        /// <summary>
        /// 时效到期
        /// </summary>
        NoticeFashionOverdueSoon,

        /// <summary>
        /// 时效到期
        /// </summary>
        NoticeFashionOverdue,

        /// <summary>
        /// 购买商品成功
        /// </summary>
        BuyGoodsSucceed,

        /// <summary>
        /// 幸运大抽取
        /// </summary>
        LuckyDraw,

        /// <summary>
        /// 天赋卡合成
        /// </summary>
        CompoundTalentCard,

        /// <summary>
        /// 天赋卡合成结果
        /// </summary>
        CompoundTalentCardResult,

        /// <summary>
        /// 购买副本挑战次数
        /// </summary>
        BuyEliteCount,

        /// <summary>
        /// 保存精英挑战次数结果
        /// </summary>
        BuyEliteCountResult,

        /// <summary>
        /// 安全确认开始伙伴挑战
        /// </summary>
        StartPartnerBattle,

        /// <summary>
        /// 向客户端回复伙伴挑战基本信息 
        /// </summary>
        StartPartnerBattleResult,

        /// <summary>
        /// 客户端通知服务器伙伴挑战，并且附赠战斗数据
        /// </summary>
        EndPartnerBattle,

        /// <summary>
        /// 向客户端回复伙伴挑战最终结果 
        /// </summary>
        EndPartnerBattleResult,

        /// <summary>
        /// 间接加入军团，仅代表由于袭夺导致的退军团动作
        /// </summary>
        CorpsIndirectJoin,

        /// <summary>
        /// 查询推塔匹配组情况
        /// </summary>
        QueryTDMatchGroup,
        QueryTDMatchGroupResult,

        /// <summary>
        /// 开始一波推塔挑战
        /// </summary>
        StartTDChallenge,
        StartTDChallengeResult,

        /// <summary>
        /// 推塔一波挑战结束
        /// </summary>
        TDChallengeOver,
        TDChallengeResult,

        /// <summary>
        /// 重置推塔挑战次数
        /// </summary>
        BuyTDFightCount,
        BuyTDFightCountResult,

        /// <summary>
        /// 同步活力值 
        /// </summary>
        SyncVitality,

        /// <summary>
        /// 军团签到
        /// </summary>
        CorpsSignIn,

        /// <summary>
        /// 军团签到后的数据重置，在新的一天的时候
        /// </summary>
        ResetCorpsSignIn,

        /// <summary>
        /// 开始推塔
        /// </summary>
        TDBeginFight,

        /// <summary>
        /// 请求秘境试炼
        /// </summary>
        SecretAreaTrial,
        SecretAreaTrialResult,

        /// <summary>
        /// 购买伙伴试炼的次数
        /// </summary>
        BuyPartnerCombatTicket,
        BuyPartnerCombatTicketResult,

        /// <summary>
        /// 请求秘境试炼的战力数量
        /// </summary>
        SecretAreaFightingInfo,

        /// <summary>
        /// 请求战力排行榜
        /// </summary>
        QueryFightingScoreRank,

        /// <summary>
        /// 卸下时装
        /// </summary>
        UnmountFashion,
        UnmountFashionResult,

        /// <summary>
        /// 请求增加装备强化星级
        /// </summary>
        RequestEnhanceEquipmentStar,

        /// <summary>
        /// 请求增加装备强化星级结果
        /// </summary>
        RequestEnhanceEquipmentResultStar,

        /// <summary>
        /// 一键升级
        /// </summary>
        UpgradeEquipBatch,

        /// <summary>
        /// 一件升级返回
        /// </summary>
        UpgradeEquipBatchResult,

        /// <summary>
        /// 发送救援，需要服务器广播
        /// </summary>
        SendScreenTip,

        /// <summary>
        /// 发送聊天
        /// </summary>
        SendChat,

        /// <summary>
        /// 返回聊天状态
        /// </summary>
        ChatStatus,

        /// <summary>
        /// 返回聊天结果
        /// </summary>
        ChatResult,

        /// <summary>
        /// 发送添加屏蔽消息
        /// </summary>
        ChatAddShield,

        /// <summary>
        /// 根据名字添加屏蔽消息
        /// </summary>
        ChatAddShieldByName,

        /// <summary>
        /// 返回添加屏蔽消息结果
        /// </summary>
        ChatAddShieldResult,

        /// <summary>
        /// 发送删除屏蔽消息
        /// </summary>
        ChatDelShield,

        /// <summary>
        /// 返回删除屏蔽消息结果
        /// </summary>
        ChatDelShieldResult,

        /// <summary>
        /// 客户点击角色信息
        /// </summary>
        RequireChatRoleInfo,

        /// <summary>
        /// 服务器返回角色信息
        /// </summary>
        ChatRoleInfoReturn,

        /// <summary>
        /// 客户点击装备信息
        /// </summary>
        RequireChatEquipInfo,

        /// <summary>
        /// 服务器返回装备信息
        /// </summary>
        ChatEquipInfoReturn,

        /// <summary>
        /// 请求屏蔽列表
        /// </summary>
        RequireChatShieldList,

        /// <summary>
        /// 返回屏蔽列表
        /// </summary>
        ChatShieldListReturn,

        /// <summary>
        /// 请求查看玩家信息
        /// </summary>
        RequestPlayerDetail,

        /// <summary>
        /// 同步玩家信息
        /// </summary>
        SyncPlayerDetail,

        /// <summary>
        /// 通知玩家下线
        /// </summary>
        NoticePlayerOffline,

        /// <summary>
        /// 秘境试炼奖励
        /// </summary>
        SecretAreaTrialAward,

        /// <summary>
        /// 开放领域
        /// </summary>
        OpenDomain,

        /// <summary>
        /// 夺宝参与结果
        /// </summary>
        LootOpResult,

        /// <summary>
        /// 查询战利品
        /// </summary>
        QueryLootInfo,

        /// <summary>
        /// 匹配夺宝对手
        /// </summary>
        MatchLootTarget,

        /// <summary>
        /// 调整夺宝地方顺序
        /// </summary>
        LootChangeDefenseOrder,

        /// <summary>
        /// 开始夺宝
        /// </summary>
        StartLoot,

        /// <summary>
        /// 结束夺宝
        /// </summary>
        OverLoot,

        /// <summary>
        /// 查看掠夺历史
        /// </summary>
        GetLootHistory,

        /// <summary>
        /// 领取战利品
        /// </summary>
        GetLootAward,

        /// <summary>
        /// 拒绝进攻
        /// </summary>
        RefusedDare,

        /// <summary>
        /// 同步抽奖信息
        /// </summary>
        SyncLotteryInfo,

        /// <summary>
        /// 伙伴挑战房间信息同步
        /// </summary>
        SyncPartnerCombatInfo,

        /// <summary>
        /// 装备强化
        /// </summary>
        EquipmentStrength,

        /// <summary>
        /// 装备强化结果
        /// </summary>
        EquipmentStrengthResult,

        /// <summary>
        /// 设置时装
        /// </summary>
        SetFashionShow,

        /// <summary>
        /// 设置时装结果
        /// </summary>
        SetFashionShowResult,

        /// <summary>
        /// 出售物品
        /// </summary>
        SellItem,

        /// <summary>
        /// 出售物品结果
        /// </summary>
        SellItemResult,

        /// <summary>
        /// 更新登陆奖励状态字符串
        /// </summary>
        MorrowRewardActive,

        /// <summary>
        /// 获取明日有奖
        /// </summary>
        GetMorrowReward,

        /// <summary>
        /// 获取明日有奖结果
        /// </summary>
        GetMorrowRewardResult,

        /// <summary>
        /// 触发明日有奖
        /// </summary>
        NotifyMorrowReward,

        /// <summary>
        /// 通知解锁军团
        /// </summary>
        UpdateActivityUnlock,

        /// <summary>
        /// 同步退出军团发来的邮件
        /// </summary>
        NoticeQuitGroup,

        /// <summary>
        /// 消耗体力
        /// </summary>
        LootCostVitality,

        /// <summary>
        /// 同步近期登陆抽奖状态
        /// </summary>
        SyncRecentLoginState,

        /// <summary>
        /// 界面上点击获取登陆抽奖
        /// </summary>
        GetLoginLottery,

        /// <summary>
        /// 界面上点击获取登陆抽奖结果
        /// </summary>
        GetLoginLotteryResult,

        /// <summary>
        /// 伙伴挑战局部刷新
        /// </summary>
        RefreshPartnerCombat,


        /// <summary>
        /// 伙伴挑战局部刷新结果
        /// </summary>
        RefreshPartnerCombatResult,

        /// <summary>
        /// 夺宝奖励调序
        /// </summary>
        LootChangeLootOrder,

        /// <summary>
        /// 查询技能信息
        /// </summary>
        QuerySkillInfos,

        /// <summary>
        /// 返回技能信息
        /// </summary>
        QuerySkillInfosResult,

        /// <summary>
        /// 装备回收
        /// </summary>
        ItemsGiveBack,

        /// <summary>
        /// 剧情信息
        /// </summary>
        StoryMessage,
        /// <summary>
        /// 调用码
        /// </summary>
        GmCode,

        /// <summary>
        /// 用戶查询公会
        /// </summary>
        QueryCorpsByName,

        /// <summary>
        /// 购买双倍产出的保险信息,额外算一次购买
        /// </summary>
        DiamondExtraBuyBox,
        DiamondExtraBuyBoxResult,

        /// <summary>
        /// 进入场景后的邀请及其他相关信息
        /// </summary>
        InviteInfoAfterRoleEnter,

        /// <summary>
        /// 请求邀请
        /// </summary>
        RequestInvite,
        RequestInviteResult,

        /// <summary>
        /// 请求邀请奖励
        /// </summary>
        RequestInviteReward,
        RequestInviteRowardResult,

        /// <summary>
        /// 邀请信息更新
        /// </summary>
        UpdateInviteInfo,

        /// <summary>
        /// 领取成长基金
        /// </summary>
        CollectGrowthFund,

        /// <summary>
        /// 领取章节累计奖励
        /// </summary>
        CollectChapterAward,

        /// <summary>
        /// 取消上阵
        /// </summary>
        CancelSelectPartner,
        CancelSelectPartnerResult,

        /// <summary>
        /// 穿装备
        /// </summary>
        PartnerEquip,

        /// <summary>
        /// 穿装备
        /// </summary>
        PartnerEquipResult,

        /// <summary>
        /// 开启某章节
        /// </summary>
        OpenCharpter,
        /// <summary>
        /// 重置某章节
        /// </summary>
        ResetCharpter,

        /// <summary>
        /// 打怪兽I
        /// </summary>
        StartCorpsTollgate,

        /// <summary>
        /// 同步军团收益
        /// </summary>
        SyncCorpsDareCount,

        /// <summary>
        /// 领取新手奖励后返回结果
        /// </summary>
        AwardFashionResult,

        /// <summary>
        /// 重置资源副本当日次数
        /// </summary>
        ResetConsumeGoodsCount,

        /// <summary>
        /// 时间数据从服务器传到客户端的延时
        /// </summary>
        PushDelayData,

        /// <summary>
        /// 清除军团帖子
        /// </summary>
        CorpsClearRequest,

        /// <summary>
        /// 快速挑战要求一次 一个包同时包含多个
        /// 表示讨伐剩余的通骤
        /// </summary>
        ExpeditionSweep,
        /// <summary>
        /// 经验部分加到装备返回
        /// </summary>
        AddItemsResult,

        /// <summary>
        /// 进入野外地图
        /// </summary>
        EnterField,

        /// <summary>
        /// 进入地图
        /// </summary>
        ChangeFieldRoom,

        /// <summary>
        /// 空间不足
        /// </summary>
        LackOfSpace,

        /// <summary>
        /// 跨服讨伐 查看对手情况
        /// </summary>
        SyncGowOtherInfo,

        /// <summary>
        /// 增加天赋石经验值结果
        /// </summary>
        AddTalentExperienceResult,

        /// <summary>
        /// 激活头衔
        /// </summary>
        ActiveTitle,

        /// <summary>
        /// 取消头衔
        /// </summary>
        DeactiveTitle,

        /// <summary>
        /// 擦除头衔提示
        /// </summary>
        EraseTitleHint,

        /// <summary>
        /// 同步头衔操作
        /// </summary>
        SyncTitleOperate,

        /// <summary>
        /// 同步促销商店变化性信息
        /// </summary>
        PromotionShopChanged,

        /// <summary>
        /// 发起时间请求
        /// </summary>
        RequestSyncTime,

        /// <summary>
        /// 同步时间结果
        /// </summary>
        RequestSyncTimeResult,

        /// <summary>
        /// 购买促销商店物品
        /// </summary>
        RequestBuyPromotionItem,

        /// <summary>
        /// 购买促销商店物品结果
        /// </summary>
        RequestBuyPromotionItemResult,

        /// <summary>
        /// 同步购买商品数量
        /// </summary>
        SyncBuyedPromotionItemCount,

        /// <summary>
        /// 请求修改昵称
        /// </summary>
        RequestChangeName,

        /// <summary>
        /// 修改昵称结果
        /// </summary>
        RequestChangeNameResult,

        /// <summary>
        /// 请求物品合成
        /// </summary>
        RequestItemCompound,

        /// <summary>
        /// 返回物品合成结果
        /// </summary>
        RequestItemCompoundResult,

        /// <summary>
        /// 军团转让
        /// </summary>
        CorpsTransfer,

        /// <summary>
        /// 资格经验
        /// </summary>
        AFKRewardExp,

        /// <summary>
        /// 资格战报宝箱
        /// </summary>
        AFKRewardChest,

        /// <summary>
        /// 领取战利品经验
        /// </summary>
        GetAFKExp,

        /// <summary>
        /// 战利品经验领取结果
        /// </summary>
        GetAFKEXpResult,

        /// <summary>
        /// 领取战报宝箱
        /// </summary>
        GetAFKMpveChest,

        /// <summary>
        /// 领取宝箱返回
        /// </summary>
        GetAFKMpveChestResult,

        /// <summary>
        /// MPVP显示排名前三名
        /// </summary>
        MpvpMatchResult,

        /// <summary>
        /// 同步战报数据
        /// </summary>
        MpvpBattleResult,

        /// <summary>
        /// 同步抽奖信息作为界面上的消息提示，只有登陆一次有效
        /// </summary>
        SyncLotteryHint,

        /// <summary>
        /// 删除邮件
        /// </summary>
        DeleteMail,

        /// <summary>
        /// 删除邮件返回
        /// </summary>
        DeleteMailResult,

        /// <summary>
        /// MVPV返回
        /// </summary>
        MpvpMatchUsers,

        /// <summary>
        /// 拍卖查询
        /// </summary>
        AuctionQuery,

        /// <summary>
        /// 拍卖角色自己的物品
        /// </summary>
        AuctionSelfAuction,

        /// <summary>
        /// 上架物品
        /// 不需要pending状态
        /// </summary>
        AuctionSell,

        /// <summary>
        /// 购买物品
        /// 不需要pending状态
        /// </summary>
        AuctionBuy,

        /// <summary>
        /// 下架
        /// </summary>
        AuctionUnshelve,

        /// <summary>
        /// 领取
        /// </summary>
        AuctionReceive,

        /// <summary>
        /// 拍卖操作结果
        /// </summary>
        AuctionOpResult,

        /// <summary>
        /// 提示VIP变化
        /// </summary>
        SyncVipMedal,

        /// <summary>
        /// 激活VIP
        /// </summary>
        ActiveVipMedal,

        /// <summary>
        /// 兑换天赋卡
        /// </summary>
        ExchangeTalentCard,

        RequestMpvpBattleResult,
        /// <summary>
        /// 添加宝石石头
        /// </summary>
        RequestGems,

        /// <summary>
        /// 宝石镶嵌
        /// </summary>
        InlayGem,

        /// <summary>
        /// 卸下宝石
        /// </summary>
        EraseGem,

        /// <summary>
        /// 合成宝石
        /// </summary>
        CompoundGem,

        /// <summary>
        /// 报名军团征战
        /// </summary>
        SignUpCorpsBattle,
        SignUpCorpsBattleResult,

        /// <summary>
        /// 申请军团征战匹配赛
        /// </summary>
        RequestMatchCorpsBattle,
        RequestMatchCorpsBattleResult,

        /// <summary>
        /// 取消军团征战匹配
        /// </summary>
        CancelMatchCorpsBattle,
        CancelMatchCorpsBattleResult,

        /// <summary>
        /// 进入军团征战地图
        /// </summary>
        SyncCorpsBattleInfo,

        /// <summary>
        /// 请求道具使用
        /// </summary>
        RequestItemUse,
        /// <summary>
        /// 请求道具使用结果
        /// </summary>
        RequestItemUseResult,

        /// <summary>
        /// 请求开启一个角色的军团征战信息
        /// </summary>
        RequestSyncCorpsBattleInfo,
        RequestSyncCorpsBattleInfoResult,

        /// <summary>
        /// 魔石镶嵌
        /// </summary>
        InlayMagic,

        /// <summary>
        /// 魔石合成
        /// </summary>
        CompoundMagic,

        /// <summary>
        /// 擦除会员提示
        /// </summary>
        EraseVipMedalHint,

        /// <summary>
        /// 通知服务器请求物品兑换
        /// </summary>
        GetAllExchangeGoods,
        GetAllExchangeGoodsResult,

        /// <summary>
        /// 触发头衔
        /// </summary>
        RequestTitle,

        /// <summary>
        /// 同步首充信息
        /// </summary>
        SyncEveryDayFirstPaymentInfo,

        /// <summary>
        /// 物品降级合成
        /// </summary>
        ItemCombine,
        ItemCombineResult,
        /// <summary>
        /// 背包数据同步
        /// </summary>
        SyncBag,

        /// <summary>
        /// 装备升级
        /// </summary>
        RefineEquip,

        /// <summary>
        /// 装备升级请求
        /// </summary>
        RequestRefineInfo,

        /// <summary>
        /// 请求是否有新的Ppvp记录
        /// </summary>
        RequestHasNewPpvpRecord,
        /// <summary>
        /// 读取ppvp记录
        /// </summary>
        ReadPpvpRecord,

        /// <summary>
        /// 是否有新的ppvp记录
        /// </summary>
        HasNewPpvpRecord,
        /// <summary>
        /// One past the last real ID, HasNewPpvpRecord. It is not a count of messages, because
        /// values 23 to 119 and 121 name none. A member declared after MaxNum would hold a value at
        /// or above it, so MaxNum must stay last.
        /// </summary>
        MaxNum,
    }

}
