
/// <summary>
/// 聊天消息类型
/// </summary>
public enum ChatMsgType
{
    CMT_NONE = 0,//！！！占位符，不使用
    CMT_WORLD,
    CMT_PRIVATE,
    CMT_TEAM,
    CMT_CORPS,
    CMT_SYSTEM,
    /// <summary>
    /// Equals 6, one past CMT_SYSTEM; keep it last so it stays the count.
    /// </summary>
    CMT_COUNT,
};

/// <summary>
/// 聊天框类型
/// </summary>
public enum ChatType 
{
    CT_NONE = 0,        //！！！占位符，不使用
    CT_WORLD,           //世界
    CT_PRIVATE,         //私聊
    CT_TEAM,            //队伍
    CT_CORPS,           //联盟
    /// <summary>
    /// CT_COUNT is 5; values 1 to 4 match ChatMsgType.
    /// </summary>
    CT_COUNT,
}

/// <summary>
/// 聊天监控状态
/// </summary>
public enum ChatMode
{
    /// <summary>
    /// Bit flags without [Flags]: MainPanel | MiniPanel is 3, and ToString prints "3".
    /// </summary>
    CM_NONE = 0,
    CM_MainPanel = 1 << 0,
    CM_MiniPanel = 1 << 1,
    CM_PlayerPanel = 1 << 2,
    CM_TipPanel = 1 << 3,
    CM_EmotionPanel = 1 << 4,
}

/// <summary>
/// 聊天监控状态
/// </summary>
public enum ChatMsgStatus
{
    /// <summary>
    /// Success is 0, so an unset status reads as success.
    /// </summary>
    CMS_Success = 0,    //发送消息成功
    CMS_Empty,          //消息内容为空
    CMS_FormatError,    //消息内容格式不正确
    CMS_MissTarget,     //消息目标丢失
    CMS_TargetSelf,     //消息目标是自己
}

public enum ChatHeroTypeEnum
{
    CHT_Jianshi = UIHeroType.Jianshi,
    CHT_Cike = UIHeroType.Cike,
    CHT_Fashi_3 = UIHeroType.Master,
}

public enum VoiceStatus
{
    NORMAL = 0,  // 正常状态
    FAILED,     // 失败
    RECORDING,  // 录音中
    UPLOADING,  // 上传中
    DOWNLOADING,// 下载中
    PLAYINGING, // 播放中
    CREATING,   // 创建中
}

public enum ChatVoiceStatus
{
    CVS_Remote = 0,   //远程
    CVS_Local,      //本地
    CVS_Downloading,//正在下载
    CVS_Missed,     //丢失
}
