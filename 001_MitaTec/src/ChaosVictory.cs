/*
 * Fills the result panel after a loot battle from the current role's LootStateInfo.LastLootResult.
 * StartImpl walks the role, state and result with early returns, stops the player's ongoing
 * attack, then calls InitVictoryPanel. That method puts the looter on the left and the defender on
 * the right, decides win or loss from the viewer's side, and hands off to UpdateAward for booty
 * and to UpdateItem for the two damage rows. All portrait sprites come from GetHeadSpName.
 * AutoClose publishes the return-to-city event.
 */
using UnityEngine;
using MitaTec;
using MitaTec.Network;

public class ChaosVictory:UIBase
{
    /// <summary>
    /// /un#_sprite#左边玩家头像
    /// </summary>
    public UISprite spHeadL;

    /// <summary>
    /// /un#_sprite#右边玩家头像
    /// </summary>
    public UISprite spHeadR;

    /// <summary>
    /// /un#_label#左边玩家名
    /// </summary>
    public UILabel lblNameL;

    /// <summary>
    /// /un#_label#右边玩家名
    /// </summary>
    public UILabel lblNameR;

    /// <summary>
    /// /un#_go#胜利状态
    /// </summary>
    public GameObject win;

    /// <summary>
    /// /un#_go#失败状态
    /// </summary>
    public GameObject lose;

    /// <summary>
    /// /un#_go#左侧伤害
    /// </summary>
    public GameObject leftInfo;

    /// <summary>
    /// /un#_go#右侧伤害
    /// </summary>
    public GameObject rightInfo;

    /// <summary>
    /// /un#_go#掠夺奖励
    /// </summary>
    public GameObject award;

    /// <summary>
    /// /un#_go#提示
    /// </summary>
    public GameObject hint;

    /// <summary>
    /// Stops attacking both on the FightUI window's SkillBar and, when a local player exists, in
    /// GfxSkillSystem. Nothing happens if that window or its SkillBar is missing.
    /// </summary>
    private void StopSkill()
    {
        GameObject go = UIManager.Instance.GetWindowGoByName("FightUI");
        if (null != go)
        {
            SkillBar bar = go.GetComponent<SkillBar>();
            if (null != bar)
            {
                bar.StopAttack();
                if (null != LogicForGfxThread.PlayerSelf)
                {
                    GfxModule.Skill.GfxSkillSystem.Instance.StopAttack(LogicForGfxThread.PlayerSelf);
                }
            }
        }
    }

    protected override void StartImpl()
    {
        try
        {
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (null == role)
            {
                return;
            }
            LootStateInfo stateInfo = role.LootStateInfo;
            if (null == stateInfo)
            {
                return;
            }
            LootCombatInfo info = stateInfo.LastLootResult;
            if (null == info)
            {
                return;
            }
            // Reached only once a result is known, so the attack keeps running if any lookup above
            // returns null.
            StopSkill();
            InitVictoryPanel(info);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void InitVictoryPanel(LootCombatInfo info)
    {
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }
        //左侧玩家的数据为攻击方（掠夺方）
        //右侧玩家的数据为防守方（被掠夺方）

        LootEntityData dataL = info.Looter;
        LootEntityData dataR = info.Defender;
        if (null == dataL || null == dataR)
        {
            return;
        }

        // The outcome depends on the viewer's side. As defender the viewer wins when the loot
        // failed; otherwise the viewer wins when it succeeded. Example: the defender Guid equals
        // the role Guid and IsSuccess is true, so binWin is false.
        bool binWin = false;
        if (dataR.Guid == role.Guid)
        {
            if (info.IsSuccess)
            {
                binWin = false;
            }
            else
            {
                binWin = true;
            }
        }
        else
        {
            if (info.IsSuccess)
            {
                binWin = true;
            }
            else
            {
                binWin = false;
            }
        }

        if (null != spHeadL)
        {
            spHeadL.spriteName = GetHeadSpName(dataL.HeroId);
        }
        if (null != spHeadR)
        {
            spHeadR.spriteName = GetHeadSpName(dataR.HeroId);
        }
        if (null != lblNameL)
        {
            lblNameL.text = dataL.NickName;
        }
        if (null != lblNameR)
        {
            lblNameR.text = dataR.NickName;
        }
        if (binWin)
        {
            // Both objects are toggled only when the one being shown is non-null, so a missing win
            // object leaves lose in its prior state, and the reverse.
            if (null != win)
            {
                NGUITools.SetActive(win, true);
                NGUITools.SetActive(lose, false);
            }
        }
		else
        {
            if (null != lose)
            {
                NGUITools.SetActive(win, false);
                NGUITools.SetActive(lose, true);
            }
        }

        // UpdateItem reads go.transform directly, so leftInfo and rightInfo must be assigned. An
        // exception there is logged by the catch in StartImpl.
        UpdateAward(info);
        UpdateItem(leftInfo, dataL.HeroId, dataL.UserDamage);
        UpdateItem(rightInfo, dataR.HeroId, dataR.UserDamage);
    }

    
	/// <summary>
    /// //更新战斗中缴获奖励
    /// </summary>
    private void UpdateAward(LootCombatInfo info)
    {
        // Nothing changes when award is unassigned, including hint. The role and its LootStateInfo
        // are fetched again here rather than passed in.
        if (null == award)
        {
            return;
        }
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }
        LootStateInfo stateInfo = role.LootStateInfo;
        if (null == stateInfo)
        {
            return;
        }
        if (info.IsSuccess)
        {
            // A positive LootType on the state takes precedence over the result's DomainType; for
            // example, LootType 0 with DomainType 2 looks up domain config 2. The award shows that
            // config's item with info.Booty as its count, and hint is shown alongside it.
            LootDomainConfig lootConfig = LootDomainConfigProvider.Instance.GetLootDomainConfig(stateInfo.LootType > 0 ? stateInfo.LootType : info.DomainType);
            if (null != lootConfig)
            {
                ItemConfig item = ItemConfigProvider.Instance.GetItemConfig(lootConfig.ItemId);
                if (null != item)
                {
                    int bootyCount = info.Booty;
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, award, item.m_ItemId, bootyCount);
                    NGUITools.SetActive(award, true);
                    NGUITools.SetActive(hint, true);
                }
            }
        }
        else
        {
            // On a failed loot, award and hint are both hidden. On success with a missing config
            // or item, they keep whatever state they had.
            NGUITools.SetActive(award, false);
            NGUITools.SetActive(hint, false);
        }
    }

    /// <summary>
    /// //初始化伤害进度条
    /// </summary>
    private void UpdateItem(GameObject go, int id, int damage)
    {
        // Expects a child named value holding the progress bar, with a Label child under it for
        // the damage number, and a direct child named Sprite for the hero portrait. The bar is set
        // full both directly and through the tween, so it reads 1 regardless of damage; only the
        // label carries the number.
        Transform trans = null;
        trans = go.transform.Find("value");
        if (null != trans)
        {
            UIProgressBar bar = trans.GetComponent<UIProgressBar>();
            if (null != bar)
            {
                bar.value = 1f;
            }
            TweenProgressBar tween = trans.GetComponent<TweenProgressBar>();
            if (null != tween)
            {
                tween.SetValue(1f, false);    
            }
            // trans is reused here, so Label is searched under value, not under go.
            trans = trans.Find("Label");
            if (null != trans)
            {
                UILabel lbl = trans.GetComponent<UILabel>();
                if (null != lbl)
                {
                    lbl.text = damage.ToString();
                }
            }
        }
        trans = go.transform.Find("Sprite");
        if (null != trans)
        {
            UISprite sprite = trans.GetComponent<UISprite>();
            if (null != sprite)
            {
                string spriteName = GetHeadSpName(id);
                sprite.spriteName = spriteName;
            }
        }
    }

    private string GetHeadSpName(int heroId)
    {
        PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (null != playerConfig)
        {
            return playerConfig.m_Portrait;
        }
        // An unknown hero id gives an empty sprite name.
        return string.Empty;
    }

    /// <summary>
    /// /un
    /// </summary>
    public void AutoClose()
    {
        // Publishes ge_return_maincity with the lobby group.
        LogicForGfxThread.PublishLogicEvent("ge_return_maincity", "lobby");
    }
}
