/*
 * Shows the victory window for star-rated PVE scenes. InitPanel, fired by ge_pve_succeed, hands
 * off to the failure event when no stars were earned. Otherwise it fills the stars, the condition
 * texts, the local player's money and experience, and a drop grid made from star-reward items plus
 * the event's own item list. A card turn-over event only sets a flag. After the delay that
 * InitPanel schedules, OnClickClose reads that flag to choose between opening CombatWin and
 * quitting the battle.
 */
using MitaTec;
using System.Collections.Generic;
using System;
using UnityEngine;

public class UICommVictoryScene : UIBase
{
    public UISprite spRolePic;
    public UISprite[] spStars;
    public UILabel lblCondition1;
    public UILabel lblCondition2;
    public UILabel lblCondition3;
    public UISprite spComplete1;
    public UISprite spComplete2;
    public UISprite spComplete3;
    public UILabel lblMoney;
    public UILabel lblExp;
    public MUIGrid gridDrops;
    public GameObject goItem;
    public UILabel lblClickContinue;
    /// <summary>
    /// Becomes true only when ClickControl runs, which InitPanel schedules with Invoke.
    /// </summary>
    private bool canClose = false;
    /// <summary>
    /// Set by HasTurnOverCard; it decides which branch OnClickClose takes.
    /// </summary>
    private bool hasTurnCard = false;
    public float closeWaitTime = 3;

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    /// <summary>
    /// Time scale is reset because the Invoke scheduled in InitPanel counts scaled time.
    /// </summary>
    protected override void StartImpl()
    {
        if (Time.timeScale != 1f)
        {
            Time.timeScale = 1f;
        }
    }

    protected override void AwakeImpl()
    {

        object handler = null;

        handler = LogicForGfxThread.EventForGfx.Subscribe<List<Teammate>, 
            int, int, List<int>, List<int>>("ge_pve_succeed", "ui", InitPanel);
        if (null != handler)
        {
            m_EventList.Add(handler);
        }

        handler = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_turnover_card", "ui", HasTurnOverCard);
        if (null != handler)
        {
            m_EventList.Add(handler);
        }

        handler = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (null != handler)
        {
            m_EventList.Add(handler);
        }

        // The continue prompt starts hidden, and ClickControl shows it.
        if(lblClickContinue != null)
        {
            NGUITools.SetActive(lblClickContinue.gameObject, false);
        }
    }

    private void InitPanel(List<Teammate> list, 
        int starBefore, int starCurrent, 
        List<int> itemIdList, List<int> itemNumList)
    {
        // Zero or negative stars count as failure: the failure event is published and this window
        // is never shown or filled.
        if (starCurrent <= 0)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_mpve_misson_failed", "ui");
            return;
        }

        UIManager.Instance.ShowWindowByName("CommVictoryScene");
        // Every child of the first starCurrent star sprites is activated, and the rest are left as
        // they are. Example: starCurrent 2 with three sprites lights sprites 0 and 1.
        if (spStars != null)
        {
            for (int i = 0; i < spStars.Length; i++)
            {
                if (i < starCurrent)
                {
                    for (int j = 0; j < spStars[i].transform.childCount; j++)
                    {
                        NGUITools.SetActive(spStars[i].transform.GetChild(j).gameObject, true);
                    }
                }
            }
        }

        Teammate currentTeammate = null;

        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null)
        {
            if (spRolePic != null)
            {
                PlayerConfig playerConfig =
                    PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
                if (playerConfig != null)
                {
                    spRolePic.spriteName = playerConfig.m_Portrait;
                }
            }
            // The local player's entry is the first teammate whose Nick equals the role's
            // nickname. If none matches, money, experience and the completion marks stay unset.
            for (int i = 0; i < list.Count; i++)
            {
                if(list[i].Nick == roleInfo.Nickname)
                {
                    currentTeammate = list[i];
                    break;
                }
            }
        }
        int sceneId = UIDataCache.Instance.curSceneId;
        SceneConfig sceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
        // Condition 1 is fixed dictionary text, and conditions 2 and 3 are formatted with the
        // scene's time limit and hit count.
        if (sceneConfig != null)
        {
            if (lblCondition1 != null)
            {
                lblCondition1.text = Dict.Get("StrDictionary_String_200");
            }
            int timeLimit = sceneConfig.m_CompletedTime;
            if (lblCondition2 != null)
            {
                lblCondition2.text = Dict.Format("StrDictionary_String_189", new object[] { timeLimit });
            }
            int hitCount = sceneConfig.m_CompletedHitCount;
            if (lblCondition3 != null)
            {
                lblCondition3.text = Dict.Format("StrDictionary_String_190", new object[] { hitCount });
            }
        }

        if (currentTeammate != null)
        {
            if (lblMoney != null)
            {
                lblMoney.text = currentTeammate.Money.ToString();
            }
            if (lblExp != null)
            {
                lblExp.text = currentTeammate.Exp.ToString();
            }
            // Only conditions 2 and 3 get a completion mark, taken from the teammate's IsTimeFit
            // and IsHitCountFit.
            if (spComplete2 != null)
            {
                NGUITools.SetActive(spComplete2.gameObject, currentTeammate.IsTimeFit);
            }
            if (spComplete3 != null)
            {
                NGUITools.SetActive(spComplete3.gameObject, currentTeammate.IsHitCountFit);
            }
        }
        // When the star count changed, the star-reward items are added first, then the event's
        // item list, so both end up in the same grid.
        if (starBefore != starCurrent)
        {
            UpdateDrops(starBefore, starCurrent);
        }
        UpdateDrops(itemIdList, itemNumList);


        Invoke("ClickControl", closeWaitTime);
    }

    private void UpdateDrops(List<int> itemIdList, List<int> itemNumList)
    {
        for (int i = 0; i < itemIdList.Count; i++)
        {
            ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(itemIdList[i]);
            if (itemCfg != null)
            {
                GameObject itemObj = NGUITools.AddChild(gridDrops.gameObject
                    , goItem);
                if (itemObj != null)
                {
                    DFMItemIconUtils.Instance.SetItemInfo(
                        ItemIconType.Common_t, itemObj, itemCfg.m_ItemId, itemNumList[i]);

                    MailAward itemInfo = itemObj.GetComponent<MailAward>();
                    if (itemInfo != null)
                    {
                        itemInfo.hideEquipBtns = true;
                        itemInfo.hideItemBtns = true;
                        
                        itemInfo.InitInfo(itemCfg.m_ItemId);
                    }
                }
            }
        }
        gridDrops.repositionNow = true;
    }

    /// <summary>
    /// Adds the reward items for each star level from starBefore to starCurrent inclusive, with
    /// starBefore raised to 1 when it is 0 or less. Example: starBefore 0 and starCurrent 2 add
    /// levels 1 and 2. Nothing is added unless the role's SceneInfo has an entry for the current
    /// scene.
    /// </summary>
    private void UpdateDrops(int starBefore, int starCurrent)
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null
            && roleInfo.SceneInfo != null
            && roleInfo.SceneInfo.ContainsKey(UIDataCache.Instance.curSceneId))
        {
            SceneConfig sceneConfig =
                SceneConfigProvider.Instance.GetSceneConfigById(UIDataCache.Instance.curSceneId);
            if (sceneConfig == null)
            {
                return;
            }

            if (starBefore <= 0)
            {
                starBefore = 1;
            }
            for (int i = starBefore; i <= starCurrent; i++)
            {
                int completeRewardId = sceneConfig.GetCompletedRewardId(i);
                SceneDropOut sceneDropOut =
                    SceneDropOutProvider.Instance.GetSceneDropOut(completeRewardId);
                if (sceneDropOut != null)
                {
                    // Reward items are picked for the role's hero, and each count is read from
                    // m_ItemCountList at the same index j.
                    List<int> itemList = sceneDropOut.GetRewardItemByHeroId(
                        roleInfo.HeroId);
                    if (itemList != null && itemList.Count > 0)
                    {
                        for (int j = 0; j < itemList.Count; j++)
                        {
                            int itemId = itemList[j];
                            GameObject itemObj = NGUITools.AddChild(
                                gridDrops.gameObject, goItem);
                            if (itemObj != null)
                            {
                                DFMItemIconUtils.Instance.SetItemInfo(
                                    ItemIconType.Common_t, itemObj, itemId, sceneDropOut.m_ItemCountList[j]);

                                MailAward itemInfo = itemObj.GetComponent<MailAward>();
                                if (itemInfo != null)
                                {
                                    itemInfo.hideEquipBtns = true;
                                    itemInfo.hideItemBtns = true;
                                    
                                    itemInfo.InitInfo(itemId);
                                }
                            }
                        }
                    }
                }
            }
            gridDrops.repositionNow = true;
        }
    }

    private void ClickControl()
    {
        if (lblClickContinue != null)
        {
            NGUITools.SetActive(lblClickContinue.gameObject, true);
        }
        canClose = true;
    }

    /// <summary>
    /// After the delay, a click either replaces this window with CombatWin and plays its title
    /// effect, when a card turn-over event has arrived, or publishes ge_quit_battle.
    /// </summary>
    public void OnClickClose()
    {
        if (canClose)
        {
            if (hasTurnCard)
            {
                UIManager.Instance.HideWindowByName("CommVictoryScene");

                UIManager.Instance.ShowWindowByName("CombatWin");

                GameObject combatWin = UIManager.Instance.GetWindowGoByName("CombatWin");
                if (null != combatWin)
                {
                    combatWin.GetComponent<CombatWin>().TitleEffect();
                }
            }
            else
            {
                LogicForGfxThread.PublishLogicEvent("ge_quit_battle", "lobby", false);
            }
        }
    }


    /// <summary>
    /// Both arguments are ignored; only the arrival of the event matters.
    /// </summary>
    private void HasTurnOverCard(int arg1, int arg2)
    {
        hasTurnCard = true;
    }
}
