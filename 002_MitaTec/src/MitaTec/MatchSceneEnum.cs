namespace MitaTec
{
    /// <summary>
    /// Values are not declared in numeric order: MPVP is 3005 and Corps is 4041, yet both come
    /// last. Moba and Partner continue from PlatForm_Defense at 4031.
    /// </summary>
    public enum MatchSceneEnum
    {
        /// <summary>
        /// 普通讨伐 
        /// </summary>
        Gow = 3001,
		
        /// <summary>
        /// 1v1 的天梯（天罚之门）
        /// </summary>
        Arena = 3002,

        /// <summary>
        /// 挑战
        /// </summary>
        Dare = 3003,

        /// <summary>
        /// 天赋副本
        /// </summary>
        TalentDungeon = 3004,
        // The name the talent-dungeon screen uses for it.
        EMATCH_TYPE_TalentDungeon = TalentDungeon,

        /// <summary>
        /// 个人讨伐
        /// </summary>
        Expedition = 4001,


        /// <summary>
        /// 秘境试炼
        /// </summary>
        Attempt = 4011,

        /// <summary>
        /// 金币副本
        /// </summary>
        Gold = 4021,

        /// <summary>
        /// 天界推塔
        /// </summary>
        PlatForm_Defense = 4031,
        Moba = 4032,
        Partner = 4033,

        /// <summary>
        /// Pair, at 5011, is the only value in the 5000 range.
        /// </summary>
        Pair = 5011,

        /// <summary>
        /// 秘境
        /// </summary>
        SecretArea = 4051,

        /// <summary>
        /// 夺宝
        /// </summary>
        Loot = 4091,

        /// <summary>
        /// Mpvp  
        /// </summary>
        MPVP = 3005,

        /// <summary>
        /// 军团推关
        /// </summary>
        Corps = 4041,

        // The screens name the same modes otherwise: the trial intro (gold, attempt, defense,
        // siege), its chest panel, the rule intro, and the cancel-match request.
        MatchN2SC = Gold,
        MatchJS1Boss = Attempt,
        MatchDF = PlatForm_Defense,
        MatchMOBA = Moba,
        MSE_XLH = Attempt,
        MSE_THFB = PlatForm_Defense,
        MSE_KFFB = Moba,
        MatchScene_MPVR = MPVP,
        Match_Type_Partner = Partner,
        Trial = Loot,

        // The trial kinds of the rule intro; no scene in the tree is named for them, so they have
        // their own values.
        YuWen_silian = 6001,
        DaChen_silian,
        Ugly_silian,
        Wubian_silian,
        Fast_silian,
        Break_silian,
        Bupai_silian,
        Blood_silian,
    }
}
