/*
 * Holds shared UI state as public fields on one eagerly built instance that windows read and write
 * directly. The scene predicates look curSceneId up in SceneConfigProvider and compare its m_Type.
 * A scene id with no config answers false to every one of them.
 */
using System;
using System.Collections.Generic;
using MitaTec;

/// <summary>
/// 界面之间共用的数据：当前场景、渠道号、排位赛匹配到的对手与结果、邮件列表、设置开关等。
/// 场景种类按当前场景的 SceneConfig.m_Type 判断，与逻辑层场景对象用的是同一组数值。
/// </summary>
public class UIDataCache
{
    /// <summary>
    /// Built by the static initializer, so Instance never returns null.
    /// </summary>
    private static UIDataCache m_Instance = new UIDataCache();

    public static UIDataCache Instance
    {
        get { return m_Instance; }
    }

    // SceneConfig.m_Type
    private const int c_TypeMainCity = 0;
    private const int c_TypePve = 1;
    private const int c_TypePvp = 2;
    private const int c_TypeMultiPve = 3;
    /// <summary>
    /// Types 4 and 5 have no predicate here.
    /// </summary>
    private const int c_TypeCorpsBattle = 6;

    public string m_channelid = "";
    /// <summary>
    /// This is 0 until a window sets it, and the scene predicates then look up scene 0.
    /// </summary>
    public int curSceneId = 0;
    public SceneSubTypeEnum prevSceneType;
    public int taskSceneId = 0;

    // 排位赛
    public MarsResultInfo marsResultInfo = new MarsResultInfo();
    public int m_gowOtherInfoWinNums = 0;
    public int m_gowOtherInfoLoseNums = 0;
    public List<string> gowUserMatchName = new List<string>();
    public List<int> gowUserMatchHeroId = new List<int>();
    public List<int> gowUserMatchLevel = new List<int>();
    public List<int> gowUserMatchLogicServerId = new List<int>();

    /// <summary>
    /// Created empty with the instance, and never null unless a caller replaces them.
    /// </summary>
    public List<MailInfo> maillist = new List<MailInfo>();
    public List<int> unlickSkillList = new List<int>();

    // 次日奖励
    public DateTime nextDayAwardInitTime = DateTime.Now;
    public int nextDayAwardLeftTime = 0;
    public bool isFirstCloseNextDayAward = true;

    // 设置
    public bool isPlayerPrefsHasSetting = false;
    public bool isSettingEffectOpen = true;
    public bool isSettingFogOpen = true;

    public bool hasReceiveHomeNotice = false;
    public bool isWipeOutLevelUp = false;
    public bool canNicknameSetVisible = true;

    /// <summary>
    /// 正在排队匹配的场景，存在当前角色上；没有角色时为 0。
    /// </summary>
    public int WaitMatchSceneId()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return 0;
        }
        return role.WaitMatchSceneId;
    }

    public bool IsMainciytScene()
    {
        return IsSceneType(curSceneId, c_TypeMainCity);
    }

    public bool IsPveScene()
    {
        return IsSceneType(curSceneId, c_TypePve);
    }

    public bool IsPvPScene()
    {
        return IsSceneType(curSceneId, c_TypePvp);
    }

    public bool IsMultPveScene()
    {
        return IsSceneType(curSceneId, c_TypeMultiPve);
    }

    public bool IsCorpsBattleScene()
    {
        return IsSceneType(curSceneId, c_TypeCorpsBattle);
    }

    // 掠夺场景、章节中段场景在场景表里没有可辨认的类型值（逻辑层的场景对象同样答否）
    public bool IsLootScene()
    {
        return false;
    }

    public bool IsMidlineScene(int sceneId)
    {
        return false;
    }

    private bool IsSceneType(int sceneId, int type)
    {
        SceneConfig config = SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
        // For example, a scene whose config has m_Type 2 makes IsPvPScene true and the other four
        // type predicates false.
        return null != config && config.m_Type == type;
    }
}
