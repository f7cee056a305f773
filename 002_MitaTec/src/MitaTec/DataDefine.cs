/*
 * Defines enums for AI logic sets, AI states, AI events, target kinds and activity types, plus a
 * scene-loaded callback; four of the five enums are marked COM-visible.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// Values are explicit and not in numeric order (Npc_SmallMouse 10530 follows
    /// UserMirror_General 30001), so no member order can be assumed; an unset field reads as
    /// Invalid.
    /// </summary>
    [ComVisible(true)]
    public enum AiStateLogicId
    {
        Invalid=0,
        Npc_General=1,
        Npc_OneSkill=2,
        DropOut_AutoPick = 1001,
        Npc_Bluelf01 = 10110,
        Npc_Bluelf02 = 10120,
        Npc_Bluelf03 = 10130,
        Npc_BluelfBoss = 10150,
        Npc_Blof01 = 10210,
        Npc_Blof02 = 10220,

        Npc_CommonMelee = 20001,
        Npc_CommonRange = 20002,
        Npc_CommonLittleBoss = 20003,
        Npc_LittleBossWithSuperArmor = 20004,
        Npc_ActionDrive = 20005,
        UserMirror_General=30001,


        Npc_SmallMouse=10530,
        Npc_BossDevilWarrior = 50110,
        Npc_BossCommon = 50121,
        Npc_BossXiLie = 50120,
        Npc_BossHulun = 50130,
        UserRobot_General =10000,
        UserSelf_General =10001,
        UserSelf_Autofight = 10002,
        UserSelf_Autofight_FullSkill =10003,
        UserSelfRange_General=11000,
        MaxNum=11001,
    };
    #region AiData.cs
    [ComVisible(true)]
    public enum AiEventEnum
    {
        /// <summary>
        /// DEAD is 0, so an uninitialized AiEventEnum field reads as DEAD.
        /// </summary>
        DEAD=0,
        CONTROL_TIME_OVERFLOW = 1,
        GET_UP = 2,
    };
    [ComVisible(true)]
    public enum AiStateId
    {
        Invalid=0,
        Idle=1,
        Combat=2,
        Pursuit =3,
        GoHome =4,
        Escape =5,
        Patrol =6,
        Guard =7,
        Move=8,
        Wait =9,
        ActionDrive=10,
        MoveCommand =11,
        PatrolCommand =12,
        PursuitCommand =13,
        CreateGroup =14,
        Wander =15,
        RunTo =16,
        /// <summary>
        /// MaxNum equals the count of states 0 through 16, so it can size a per-state array.
        /// </summary>
        MaxNum =17,
    };

    [ComVisible(true)]
    public enum AiTargetType
    {
        USER=0,
        NPC=1,
        ALL=2,
        TOWER=3,
        SOLDIER=4,
    }

    #endregion

    public delegate void AfterLoadSceneDelegation(string targetName, int targetSceneId);
    public enum ActivityTypeEnum
    {
        /// <summary>
        /// No member is 0, so default(ActivityTypeEnum) matches no named value.
        /// </summary>
        WEEKLY_LOGIN_REWARD = 1,
    }
}
