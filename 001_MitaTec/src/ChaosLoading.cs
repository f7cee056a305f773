/*
 * Drives the versus loading screen shown before a loot fight. On start it fills the left panel
 * from the current role and the right panel from the loot target. On enable it launches six
 * independent timed coroutines that spawn the body, VS, fight and three countdown effects at
 * marker positions, each clone being destroyed after duration seconds. OnLootLoadingFinished ends
 * the screen: it asks the logic side to begin the fight when a loot scene is active, then destroys
 * this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using static MitaTec.LogicForGfxThread;
using Object = UnityEngine.Object;

public class ChaosLoading : UIBase
{
    /// <summary>
    /// These are delays in seconds, counted from OnEnable, before each effect spawns. The
    /// coroutines run in parallel, so these values, not the start order, decide what appears first.
    /// </summary>
    public float playTimeBody;

    public float playTimeCount1;
    public float playTimeCount2;
    public float playTimeCount3;

    public float playTimeFight;

    public float playTimeVS;

    /// <summary>
    /// Lifetime in seconds of every spawned effect clone, passed to each timed Destroy call.
    /// </summary>
    public float duration;

    public GameObject effectBody;

    public GameObject effectCount;

    public GameObject effectFight;

    public GameObject effectVS;

    /// <summary>
    /// Marker objects whose world positions place the effects. A clone is moved and given its timed
    /// Destroy only when its marker is non-null.
    /// </summary>
    public GameObject posBodyL;
    public GameObject posBodyR;
    public GameObject posCount;
    public GameObject posFight;
    public GameObject posVS;
    
    public UISprite spPlayerLeft;
    public UISprite spPlayerRight;
    public UILabel lblPlayerLevelLeft;
    public UILabel lblPlayerLevelRight;
    public UILabel lblPlayerNameLeft;
    public UILabel lblPlayerNameRight;
    public UILabel lblFightingLeft;
    public UILabel lblFightingRight;

    //英雄头像图片对应
    public Dictionary<int, string> HeroPortraitDict;

    /// <summary>
    /// Sets a two-second default effect lifetime and fills the portrait table. The table is keyed
    /// by HeroId modulo 100 with three entries; a key outside it leaves the sprite name empty in
    /// SetPlayerInfo.
    /// </summary>
    public ChaosLoading()
    {
        //默认；过场特效持续时间
        duration = 2.0f;

        Dictionary<int, string> dict = new Dictionary<int, string>();

        dict.Add(1, "jianshi_heling");//战士
        dict.Add(2, "cike_heling");//刺客
        dict.Add(3, "fashi_moren");//法师

        HeroPortraitDict = dict;
    }

    protected override void StartImpl()
    {
        try
        {
            //从数据中拿到玩家信息
            SetPlayerInfo();
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {

    }

    #region 关闭特效结束的事件
    public void OnLootLoadingFinished()
    {
        // pvp_begin_fight is sent only in a loot scene. The screen object is destroyed in every
        // case, which also stops any of its coroutines still waiting; clones already spawned keep
        // their own timed destroy.
        if (UIDataCache.Instance.IsLootScene())
        {
            PublishLogicEvent("pvp_begin_fight", "pvp");
        }

        UnityEngine.Object.Destroy(gameObject);
    }
    #endregion

    /// <summary>
    /// Each side resolves a name, atlas path and sprite from the fighter at the current combat
    /// index. A positive entry is a partner config id whose name, atlas and sprite replace the hero
    /// defaults. Zero or below keeps the nickname and the HeroPortraitDict sprite in the default
    /// atlas. Level and fighting score always come from the role or target itself.
    /// </summary>
    private void SetPlayerInfo()
    {
        // Without a role, loot state or loot target neither side is filled, so the labels keep
        // their prefab values.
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
        
        #region SetlState
        // type stays 0 when CurCombatIndex is past the end of the order list, which selects the
        // hero defaults. Example: HeroId 102 gives 102 % 100 = 2, so the sprite is cike_heling.
        int type = 0;
        //头像资源
        int HeroId = role.HeroId % 100;
        //级别
        int lvl = role.Level;
        //名称
        string name = role.Nickname;

        string atlasPath = "UI_AtlasDynamic/player/player";

        string spriteName = string.Empty;

        //头像spritecellID
        if (HeroPortraitDict.ContainsKey(HeroId))
        {
            spriteName = HeroPortraitDict[HeroId];
        }

        //战斗力
        float fighting = role.FightingScore;

        // The index is checked against Count before reading, so an exhausted order list falls back
        // to the hero portrait instead of throwing.
        if (lootState.CurCombatIndex < lootState.LootOrder.Count)
        {
            type = lootState.LootOrder[lootState.CurCombatIndex];

            //role是主角或者侠客
            if (type > 0)
            {
                //作战单位类型是侠客
                PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(type);
                if (null != config)
                {
                    name = Dict.Get(config.Name);
                    atlasPath = config.Atlas;
                    spriteName = config.SpriteName;
                }
            }
        }

        UIAtlas atlas = null;

        // The atlas is loaded as a shared resource. If no atlas results, the method stops here
        // before touching any label of either side.
        GameObject atlasObj = ResourceSystem.GetSharedResource(atlasPath) as GameObject;
        if (null != atlasObj)
        {
            atlas = atlasObj.GetComponent<UIAtlas>();
        }
        if (null == atlas)
        {
            return;
        }

        //战斗力
        if (lblFightingLeft != null)
        {
            // The float score is truncated toward zero for display, so 1234.9 shows as 1234.
            lblFightingLeft.text = ((int)fighting).ToString();
        }
        //等级
        if (lblPlayerLevelLeft != null)
        {
            lblPlayerLevelLeft.text = lvl.ToString();
        }
        //名称
        if (lblPlayerNameLeft != null)
        {
            lblPlayerNameLeft.text = name;
        }
        if (spPlayerLeft != null)
        {
            spPlayerLeft.atlas = atlas;
            spPlayerLeft.spriteName = spriteName;
        }
        #endregion

        #region SetrState
        
        //玩家信息
        HeroId = lootTarget.HeroId % 100;
        // The right side repeats the left-side steps, using the loot target and its FightOrder
        // instead of the role and its LootOrder.
        lvl = lootTarget.Level;
        name = lootTarget.Nickname;

        atlasPath = "UI_AtlasDynamic/player/player";

        spriteName = string.Empty;

        //头像spritecellID
        if (HeroPortraitDict.ContainsKey(HeroId))
        {
            spriteName = HeroPortraitDict[HeroId];
        }

        //战斗力
        fighting = lootTarget.FightingScore;

        // Same bounds check as the left side, here against the target's own CurCombatIndex.
        if (lootTarget.CurCombatIndex < lootTarget.FightOrder.Count)
        {
            type = lootTarget.FightOrder[lootTarget.CurCombatIndex];

            //role是主角或者侠客
            if (type > 0)
            {
                //作战单位类型是侠客
                PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(type);
                if (null != config)
                {
                    name = Dict.Get(config.Name);
                    atlasPath = config.Atlas;
                    spriteName = config.SpriteName;
                }
            }
        }

        atlasObj = ResourceSystem.GetSharedResource(atlasPath) as GameObject;
        if (null != atlasObj)
        {
            atlas = atlasObj.GetComponent<UIAtlas>();
        }
        if (null == atlas)
        {
            return;
        }

        //战斗力
        if (lblFightingRight != null)
        {
            lblFightingRight.text = ((int)fighting).ToString();
        }
        //等级
        if (lblPlayerLevelRight != null)
        {
            lblPlayerLevelRight.text = lvl.ToString();
        }
        //名称
        if (lblPlayerNameRight != null)
        {
            lblPlayerNameRight.text = name;
        }
        if (spPlayerRight != null)
        {
            spPlayerRight.atlas = atlas;
            spPlayerRight.spriteName = spriteName;
        }
        #endregion
    }

    protected override void OnEnableImpl()
    {
        try
        {
            // All six coroutines start together on every enable, so re-enabling the screen plays
            // the whole sequence again. Each one waits only for its own delay.
            StartCoroutine(PlayEffectBody());
            StartCoroutine(PlayEffectVS());
            StartCoroutine(PlayEffectFight());

            StartCoroutine(PlayCount1());
            StartCoroutine(PlayCount2());
            StartCoroutine(PlayCount3());
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public IEnumerator PlayEffectBody()
    {
        yield return new WaitForSeconds(playTimeBody);

        try
        {
            if (null != effectBody)
            {
                // Two clones of the same body effect are spawned, one per side, each placed and
                // expired independently.
                GameObject objL = ResourceSystem.NewObject(effectBody) as GameObject;
                if (null != objL && null != posBodyL)
                {
                    objL.transform.position = posBodyL.transform.position;

                    Object.Destroy(objL, duration);
                }

                GameObject objR = ResourceSystem.NewObject(effectBody) as GameObject;
                if (null != objR && null != posBodyR)
                {
                    // The right clone is turned 180 degrees about the Y axis so that it mirrors
                    // the left one.
                    objR.transform.Rotate(0, 180, 0);
                    objR.transform.position = posBodyR.transform.position;

                    Object.Destroy(objR, duration);
                }
            }
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// The three countdown coroutines differ only in their delay field. Each spawns one effectCount
    /// clone at posCount, so three distinct delays give three separate ticks.
    /// </summary>
    IEnumerator PlayCount1()
    {
        yield return new WaitForSeconds(playTimeCount1);

        try
        {
            PlayEffectCount();
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    IEnumerator PlayCount2()
    {
        yield return new WaitForSeconds(playTimeCount2);

        try
        {
            PlayEffectCount();
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    IEnumerator PlayCount3()
    {
        yield return new WaitForSeconds(playTimeCount3);

        try
        {
            PlayEffectCount();
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Shared by the countdown coroutines and does nothing when effectCount is unset. Exceptions
    /// are not caught here but in the calling coroutine.
    /// </summary>
    public void PlayEffectCount()
    {
        if (null != effectCount)
        {
            GameObject obj = ResourceSystem.NewObject(effectCount) as GameObject;
            if (null != obj && null != posCount)
            {
                obj.transform.position = posCount.transform.position;

                Object.Destroy(obj, duration);
            }
        }
    }

    /// <summary>
    /// Same spawn, place and expire pattern as PlayEffectBody, with a single clone at posFight.
    /// </summary>
    public IEnumerator PlayEffectFight()
    {
        yield return new WaitForSeconds(playTimeFight);

        try
        {
            if (null != effectFight)
            {
                GameObject go = ResourceSystem.NewObject(effectFight) as GameObject;
                if (null != go && null != posFight)
                {
                    go.transform.position = posFight.transform.position;

                    Object.Destroy(go, duration);
                }
            }
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Same pattern with a single clone at posVS after playTimeVS seconds.
    /// </summary>
    public IEnumerator PlayEffectVS()
    {
        yield return new WaitForSeconds(playTimeVS);

        try
        {
            if (null != effectVS)
            {
                GameObject go = ResourceSystem.NewObject(effectVS) as GameObject;
                if (null != go && null != posVS)
                {
                    go.transform.position = posVS.transform.position;

                    Object.Destroy(go, duration);
                }
            }
        }
        catch (Exception ex)
        {
            LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
}
