/*
 * Runs the loot battle HUD. On awake it subscribes to the logic events that announce the two
 * fighters' shared object ids and the battle result. When the ids arrive in a loot scene, it hides
 * parts of the regular fight UI, sets both large portraits and the four-slot team strips, and
 * fills the HP and energy bars. After that, every Update refreshes the bars while both ids are
 * positive. The result event marks the losing side's team slots as dead.
 */
using System;
using UnityEngine;
using MitaTec;
using static MitaTec.LogicForGfxThread;
using Object = UnityEngine.Object;

public class ChaosPanel : UIBase
{
    /// <summary>
    /// Slot count of each team strip. Both arrays are sized by it, and the result loops touch all
    /// four slots, so each slot must reference an object.
    /// </summary>
    private const int c_TeamNum = 4;

    public GameObject selfHp;
    public GameObject enemyHp;
    public GameObject[] selfTeam = new GameObject[c_TeamNum];

    public GameObject[] enemyTeam = new GameObject[c_TeamNum];

    //localID
    private int m_SelfId = -1;
    //localID
    private int m_EnemyId = -1;

    protected override void AwakeImpl()
    {
        object obj = null;

        //战场初始化信息
        obj = LogicForGfxThread.EventForGfx.Subscribe<int, int>("init_loot_info", "loot", OnInitLootInfo);
        // Each Subscribe handle is stored in m_EventList only when it is non-null; OnDestroyImpl
        // calls UnSubscribe at teardown.
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        //战场战斗结束
        obj = LogicForGfxThread.EventForGfx.Subscribe<bool>("ge_notice_loot_over", "loot", OnNoticeLootOver);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }
    }

    protected override void StartImpl()
    {
        try
        {

        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {

        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        try
        {
            // Exceptions from the per-frame refresh are logged, so a failure in one frame does not
            // stop later updates.
            TickLogic();
        }
        catch (Exception ex)
        {
            LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Reconfigures the shared FightUI HeroPanel for loot mode. Its main, HP, exit and partner
    /// parts are always hidden. Skills, auto-fight and the joystick are shown only when the local
    /// fighter is not an NPC. The method returns silently if the fighter's shared info, the window
    /// or the panel is missing.
    /// </summary>
    private void HidePvePanel()
    {
        SharedGameObjectInfo localMaster = LogicForGfxThread.GetSharedGameObjectInfo(m_SelfId);
        if (null == localMaster)
        {
            return;
        }

        GameObject ui = UIManager.Instance.GetWindowGoByName("FightUI");
        if (null == ui)
        {
            return;
        }
        HeroPanel panel = ui.GetComponent<HeroPanel>();
        if (null == panel)
        {
            return;
        }
        panel.SetActive(false);
        panel.SetHpActive(false);
        panel.SetExitActive(false);
        panel.SetPartnerActive(false);

        if (localMaster.IsNpc)
        { 
            panel.SetSkillActive(false);
            panel.SetAutoFightActive(false);
            UIManager.Instance.ShowJoystick(false);
        }
        else
        {
            panel.SetSkillActive(true);
            panel.SetAutoFightActive(true);
            UIManager.Instance.ShowJoystick(true);
        }
    }

    /// <summary>
    /// Called every frame from UpdateImpl. Because the ids start at -1, the bars stay untouched
    /// until OnInitLootInfo has stored two positive ids.
    /// </summary>
    private void TickLogic()
    {
        if (m_SelfId > 0 && m_EnemyId > 0)
        {
            CreateSelf(m_SelfId);
            CreateEnemy(m_EnemyId);
        }
    }

    private void OnNoticeLootOver(bool isWin)
    {
        // A win marks all four enemy slots dead and a loss marks all four own slots. Slots already
        // marked by RefreshIcon simply stay active.
        if (isWin)
        {
            for (int i = 0; i < c_TeamNum; ++i)
            {
                Transform lootTm = enemyTeam[i].transform.Find("dead");
                if (null != lootTm)
                {
                    NGUITools.SetActive(lootTm.gameObject, true);
                }
            }
        }
        else
        {
            for (int i = 0; i < c_TeamNum; ++i)
            {
                Transform lootTm = selfTeam[i].transform.Find("dead");
                if (null != lootTm)
                {
                    NGUITools.SetActive(lootTm.gameObject, true);
                }
            }
        }
    }

    /// <summary>
    /// Ignored outside a loot scene. The ids are stored first so that TickLogic can keep refreshing
    /// the bars. Then the fight panel is adjusted, the portraits and strips are set for self (type
    /// 0) and enemy (type 1), and the bars are filled once immediately.
    /// </summary>
    private void OnInitLootInfo(int self_id, int enemy_id)
    {
        if (!UIDataCache.Instance.IsLootScene())
        {
            return;
        }

        m_SelfId = self_id;
        m_EnemyId = enemy_id;

        HidePvePanel();

        RefreshIcon(0, self_id);
        RefreshIcon(1, enemy_id);

        CreateSelf(self_id);
        CreateEnemy(enemy_id);
    }

    /// <summary>
    /// Fills the own HP and energy bars from the shared info of self_id. Each progress bar gets
    /// current over maximum, and each label shows both values as whole numbers. A missing
    /// HealthBar, label, MPBar or Label child ends the method early, so the elements after it keep
    /// their old values.
    /// </summary>
    private void CreateSelf(int self_id)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;

        if (null == role)
        {
            return;
        }

        if (!UIDataCache.Instance.IsLootScene())
        {
            return;
        }

        SharedGameObjectInfo selfInfo = LogicForGfxThread.GetSharedGameObjectInfo(self_id);

        if (null == selfInfo)
        {
            return;
        }


        float bloodNum = selfInfo.Blood / selfInfo.MaxBlood;

        string bloodStr = string.Format("{0}/{1}", ((int)selfInfo.Blood), ((int)selfInfo.MaxBlood));

        Transform bloodRenderer = selfHp.transform.Find("HealthBar");
        if (null == bloodRenderer)
        {
            return;
        }

        UIProgressBar bloodTexRender = bloodRenderer.GetComponent<UIProgressBar>();

        if (null != bloodTexRender)
        {
            bloodTexRender.value = bloodNum;
        }

        bloodRenderer = bloodRenderer.Find("label");

        if (null == bloodRenderer)
        {
            return;
        }

        UILabel bloodTextRender = bloodRenderer.GetComponent<UILabel>();

        if (null != bloodTextRender)
        {
            bloodTextRender.text = bloodStr;
        }


        float mpNum = selfInfo.Energy / selfInfo.MaxEnergy;

        string mpStr = string.Format("{0}/{1}", ((int)selfInfo.Energy), ((int)selfInfo.MaxEnergy));

        // NPC fighters always show a full energy bar reading maximum over maximum. For example,
        // MaxEnergy 80 displays 80/80 whatever the current energy is.
        if (selfInfo.IsNpc)
        {
            mpNum = 1;
            mpStr = string.Format("{0}/{1}", ((int)selfInfo.MaxEnergy), ((int)selfInfo.MaxEnergy));
        }

        Transform mpRenderer = selfHp.transform.Find("MPBar");
        if (null == mpRenderer)
        {
            return;
        }

        UIProgressBar mpTexRender = mpRenderer.GetComponent<UIProgressBar>();

        if (null != mpTexRender)
        {
            mpTexRender.value = mpNum;
        }

        mpRenderer = mpRenderer.Find("Label");

        if (null == mpRenderer)
        {
            return;
        }

        UILabel mpTextRender = mpRenderer.GetComponent<UILabel>();

        if (null != mpTextRender)
        {
            mpTextRender.text = mpStr;
        }
    }

    /// <summary>
    /// Same bar update as CreateSelf but on enemyHp. It also returns early when the role, loot
    /// state or loot target is missing.
    /// </summary>
    private void CreateEnemy(int enemy_id)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;

        if (null == role)
        {
            return;
        }

        LootStateInfo lootState = role.LootStateInfo;

        if (null == lootState)
        {
            return;
        }

        LootTargetInfo lootTarget = lootState.LootTarget;

        if (null == lootTarget)
        {
            return;
        }

        if (!UIDataCache.Instance.IsLootScene())
        {
            return;
        }

        SharedGameObjectInfo enemyInfo = LogicForGfxThread.GetSharedGameObjectInfo(enemy_id);

        if (null == enemyInfo)
        {
            return;
        }

        float bloodNum = enemyInfo.Blood / enemyInfo.MaxBlood;

        string bloodStr = string.Format("{0}/{1}", ((int)enemyInfo.Blood), ((int)enemyInfo.MaxBlood));

        Transform bloodRenderer = enemyHp.transform.Find("HealthBar");

        if (null == bloodRenderer)
        {
            return;
        }

        UIProgressBar bloodTexRender = bloodRenderer.GetComponent<UIProgressBar>();

        if (null != bloodTexRender)
        {
            bloodTexRender.value = bloodNum;
        }

        bloodRenderer = bloodRenderer.Find("label");

        if (null == bloodRenderer)
        {
            return;
        }

        UILabel bloodTextRender = bloodRenderer.GetComponent<UILabel>();

        if (null != bloodTextRender)
        {
            bloodTextRender.text = bloodStr;
        }


        float mpNum = enemyInfo.Energy / enemyInfo.MaxEnergy;

        string mpStr = string.Format("{0}/{1}", ((int)enemyInfo.Energy), ((int)enemyInfo.MaxEnergy));

        if (enemyInfo.IsNpc)
        {
            mpNum = 1;
            mpStr = string.Format("{0}/{1}", ((int)enemyInfo.MaxEnergy), ((int)enemyInfo.MaxEnergy));
        }

        Transform mpRenderer = enemyHp.transform.Find("MPBar");
        if (null == mpRenderer)
        {
            return;
        }

        UIProgressBar mpTexRender = mpRenderer.GetComponent<UIProgressBar>();

        if (null != mpTexRender)
        {
            mpTexRender.value = mpNum;
        }

        mpRenderer = mpRenderer.Find("Label");

        if (null == mpRenderer)
        {
            return;
        }

        UILabel mpTextRender = mpRenderer.GetComponent<UILabel>();

        if (null != mpTextRender)
        {
            mpTextRender.text = mpStr;
        }
    }

    /// <summary>
    /// Hides both large portraits on one side, the enemy side when type is positive and the own
    /// side otherwise, so RefreshIcon can then show only the one matching the fighter.
    /// </summary>
    private void ClearPortraitByType(int type)
    {
        if (type > 0)
        {
            Transform tm = enemyHp.transform.Find("PartnerPortrait");
            if (null != tm)
            {
                NGUITools.SetActive(tm.gameObject, false);
            }
            tm = enemyHp.transform.Find("HeroPortrait");
            if (null != tm)
            {
                NGUITools.SetActive(tm.gameObject, false);
            }
        }
        else
        {
            Transform tm = selfHp.transform.Find("PartnerPortrait");
            if (null != tm)
            {
                NGUITools.SetActive(tm.gameObject, false);
            }
            tm = selfHp.transform.Find("HeroPortrait");
            if (null != tm)
            {
                NGUITools.SetActive(tm.gameObject, false);
            }
        }

    }

    /// <param name="type"> 0 主角 1敌人</param>
    private void RefreshIcon(int type, int actor_id)
    {
        // Sets one side's large portrait and team strip. Nothing changes unless the role, loot
        // state, loot target and the actor's shared info all exist.
        RoleInfo role = LobbyClient.Instance.CurrentRole;

        if (null == role)
        {
            return;
        }

        LootStateInfo lootState = role.LootStateInfo;

        if (null == lootState)
        {
            return;
        }

        LootTargetInfo lootTarget = lootState.LootTarget;

        if (null == lootTarget)
        {
            return;
        }
        SharedGameObjectInfo selfInfo = LogicForGfxThread.GetSharedGameObjectInfo(actor_id);

        if (null == selfInfo)
        {
            return;
        }

        ClearPortraitByType(type);

        Transform protraitTm = null;
        // Fallback sprite name, used when an NPC has no config. It also seeds each team slot's
        // sprite before that slot is resolved.
        string spriteName = "jianshi";
        // An NPC fighter shows PartnerPortrait with the NpcConfig portrait found by LinkId. Any
        // other fighter shows HeroPortrait with the large hero sprite: the target's hero for the
        // enemy side, the role's for the own side.
        if (selfInfo.IsNpc)
        {
            if (type > 0)
            {
                protraitTm = enemyHp.transform.Find("PartnerPortrait");
            }
            else
            {
                protraitTm = selfHp.transform.Find("PartnerPortrait");
            }

            NpcConfig npc = NpcConfigProvider.Instance.GetNpcConfig(selfInfo.LinkId);
            if (null != npc)
            {
                spriteName = npc.m_Portrait;
            }

            if (null == protraitTm)
            {
                return;
            }
            UISprite protrait = protraitTm.GetComponent<UISprite>();
            if (null != protrait)
            {
                protrait.spriteName = spriteName;
            }

            NGUITools.SetActive(protraitTm.gameObject, true);
        }
        else
        {
            if (type > 0)
            {
                spriteName = GetHeroBigHeadName(lootTarget.HeroId);
                protraitTm = enemyHp.transform.Find("HeroPortrait");
            }
            else
            {
                spriteName = GetHeroBigHeadName(role.HeroId);
                protraitTm = selfHp.transform.Find("HeroPortrait");
            }

            if (null == protraitTm)
            {
                return;
            }
            UISprite protrait = protraitTm.GetComponent<UISprite>();
            if (null != protrait)
            {
                protrait.spriteName = spriteName;
            }

            NGUITools.SetActive(protraitTm.gameObject, true);
        }

        if (type > 0)
        {
            // Slots before the current combat index hold fighters already beaten and get their
            // dead marker. Example: CurCombatIndex 2 marks slots 0 and 1, and the loop breaks at i
            // = 2.
            int curIndex = lootTarget.CurCombatIndex;
            for (int i = 0; i < c_TeamNum; ++i)
            {
                if (i >= curIndex)
                {
                    break;
                }
                Transform lootTm = enemyTeam[i].transform.Find("dead");
                if (null != lootTm)
                {
                    NGUITools.SetActive(lootTm.gameObject, true);
                }
            }

            // Each FightOrder entry fills the slot at the same position, and every visited slot is
            // activated. A positive entry is a partner config id whose linked NpcConfig portrait
            // is used; zero or below takes the hero's small head sprite. An unresolved partner
            // keeps the side's large portrait name chosen above.
            for (int i = lootTarget.FightOrder.Count, j = 0; j < i; ++j)
            {
                string currSprite = spriteName;

                int currId = lootTarget.FightOrder[j];
                if (currId > 0)
                {
                    PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(currId);
                    if (null != config)
                    {
                        NpcConfig npc = NpcConfigProvider.Instance.GetNpcConfig(config.LinkId);
                        if (null != npc)
                        {
                            currSprite = npc.m_Portrait;
                        }
                    }
                }
                else
                {
                    // Inside this branch type is always positive, so hero entries use the target's
                    // hero.
                    if (type > 0)
                    {
                        currSprite = GetHeroHeadSpName(lootTarget.HeroId);

                    }
                    else
                    {
                        currSprite = GetHeroHeadSpName(role.HeroId);
                    }
                }

                Transform teamTm = enemyTeam[j].transform.Find("portrait");
                if (null != teamTm)
                {
                    UISprite team = teamTm.GetComponent<UISprite>();
                    if (null != team)
                    {
                        team.spriteName = currSprite;
                    }
                }
                NGUITools.SetActive(enemyTeam[j], true);
            }
        }
        else
        {
            int curIndex = lootState.CurCombatIndex;
            for (int i = 0; i < c_TeamNum; ++i)
            {
                if (i >= curIndex)
                {
                    break;
                }
                Transform lootTm = selfTeam[i].transform.Find("dead");
                if (null != lootTm)
                {
                    NGUITools.SetActive(lootTm.gameObject, true);
                }
            }

            // Mirror of the enemy loop over the own LootOrder and selfTeam. Here type is 0, so
            // hero entries use the role's hero.
            for (int i = lootState.LootOrder.Count, j = 0; j < i; ++j)
            {
                string currSprite = spriteName;

                int currId = lootState.LootOrder[j];
                if (currId > 0)
                {
                    PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(currId);
                    if (null != config)
                    {
                        NpcConfig npc = NpcConfigProvider.Instance.GetNpcConfig(config.LinkId);
                        if (null != npc)
                        {
                            currSprite = npc.m_Portrait;
                        }
                    }
                }
                else
                {
                    if (type > 0)
                    {
                        currSprite = GetHeroHeadSpName(lootTarget.HeroId);
                    }
                    else
                    {
                        currSprite = GetHeroHeadSpName(role.HeroId);
                    }
                }

                Transform teamTm = selfTeam[j].transform.Find("portrait");
                if (null != teamTm)
                {
                    UISprite team = teamTm.GetComponent<UISprite>();
                    if (null != team)
                    {
                        team.spriteName = currSprite;
                    }
                }
                NGUITools.SetActive(selfTeam[j], true);
            }
        }

    }

    /// <summary>
    /// Small head sprite from PlayerConfig, or an empty name when the hero id has no config.
    /// </summary>
    private string GetHeroHeadSpName(int heroId)
    {
        PlayerConfig playeInfo = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (null != playeInfo)
        {
            return playeInfo.m_Portrait;
        }
        return string.Empty;
    }

    /// <summary>
    /// Large portrait sprite from PlayerConfig's m_PortraitForCell, or an empty name when the hero
    /// id is unknown.
    /// </summary>
    private string GetHeroBigHeadName(int heroId)
    {
        PlayerConfig playeInfo = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (null != playeInfo)
        {
            return playeInfo.m_PortraitForCell;
        }
        return string.Empty;
    }
}
