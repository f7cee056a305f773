/// <summary>
/// 新手引导触发类型
/// </summary>
public enum UINewbieGuideTriggerType:int
{
    /// <summary>
    /// Implicit values from 0; inserting above T_None renumbers every later trigger, e.g.
    /// T_CombatWin is now 28.
    /// </summary>
    T_MainCity = 0,      //主城
    T_MissionPanel,      //关卡面板
    T_SceneSelect,      //选示意图
    T_SceneIntroduce,   //关卡简介
    T_Equiment,         //装备
    T_EquimentInfo,     //装备详细信息
    T_SkillPanel,       //技能
    T_PartnerPanel,     //伙伴进入
    T_PartnerStrenthen, //伙伴强化
    T_PartnerLiftSkill, //伙伴技能提升
    T_Activity,         //活动
    T_SkillBar,          //技能栏
    T_PartnerSummon,    //伙伴抽卡
    T_TalentCard,       //伙伴天赋之为卡片--宝石
    T_LotteryFrame,     //寻宝
    T_Chapter1,         //主线--第一章
    T_EquipDevelop,     //装备开发--位置未变动
    T_Store,            //商店
    T_PartnerTrial,     //伙伴试练
    T_XHun,             //囍魂
    T_TalentCard2,       //伙伴天赋之为卡片
    T_TalentCardCompose,//宝石合成
    T_TalentCardEffect, //宝石镶嵌
    T_TalentCardLevelUp,//宝石升级
    T_Chapter2,         //主线--第二章
    T_ItemSourceTips,   //物品来源引导
    T_RefinePreview,    //宝石精炼
    T_CommVictoryScene,  //胜利界面
    T_CombatWin,        //战斗结算中奖的时候返回主城
    T_FightUI,          //战斗中的引导
    T_TrialIntro,       //试炼简介引导
    T_wordmap,      //大世界
    T_TaskAward,        //任务界面
    T_FriendUI,     //好友
    T_Recharge,     //活动界面VIP充值
    T_cangbaotu,    //保险库
    T_ChapterExDouble,      //副本战斗结束领取奖励后引导进行扫荡
    /// <summary>
    /// T_None is 37, last rather than 0, so an unset trigger reads as T_MainCity.
    /// </summary>
    T_None,
}
