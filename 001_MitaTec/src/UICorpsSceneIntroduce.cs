/*
 * Fills the introduction window of one corps PVE stage with the name, description, each boss's
 * remaining HP, the role's remaining challenges, hero-specific drops and an enter button.
 * UpdateView stores the stage id and whether the previous stage is finished, and rebuilds only for
 * scenes of the corps PVE subtype. InitCorpsMsg combines the stage config, the scene config and
 * the corps battle state, and it records the chapter id that OnClickEnter and SendStart later
 * send. A group with fewer than three members gets a dialog that lets the player start alone. In a
 * larger group, only the group's creator can start.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UICorpsSceneIntroduce : UIBase
{
    public UILabel lblName;
    public UILabel lblDescribe;

    public GameObject goMonsterItem;
    public UIGrid gridMonster;
    public GameObject goDropItem;
    public UIGrid gridDrop;

    public UILabel lblLeftTime;

    public UIButton btnEnter;

    /// <summary>
    /// Taken from the scene's section in InitCorpsMsg; if the scene config is missing, the value
    /// from the previous stage stays.
    /// </summary>
    int m_SceneId;
    int m_ChapterId;

    /// <summary>
    /// Given by the caller; the enter button stays disabled unless it is true.
    /// </summary>
    bool m_IsPreSceneFinish = false;

    internal void UpdateView(int SceneId, bool isPreSceneFinish = false)
    {
        this.m_SceneId = SceneId;
        this.m_IsPreSceneFinish = isPreSceneFinish;
        SceneConfig scfg = SceneConfigProvider.Instance.GetSceneConfigById(SceneId);
        // Earlier rows are cleared before the grids are filled for this stage.
        if (scfg != null && scfg.m_SubType == (int)SceneTypeEnum.CorpsPveScene)
        {
            ClearGrid(this.gridMonster, this.goMonsterItem);
            ClearGrid(this.gridDrop, this.goDropItem);
            InitCorpsMsg();
        }
    }

    private void ClearGrid(UIGrid grid, GameObject template)
    {
        if (grid == null)
        {
            return;
        }
        Transform t = grid.transform;
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            GameObject child = t.GetChild(i).gameObject;
            // The template may itself be a child of the grid, so it is kept; iterating backwards
            // keeps indexes valid while children are removed.
            if (child != template)
            {
                NGUITools.Destroy(child);
            }
        }
    }

     

    private void InitCorpsMsg()
    {
        CorpsTollgateConfig ctConfig = CorpsTollgateConfigProvider.Instance.GetCorpsTollgateConfig(this.m_SceneId);
        if (ctConfig != null)
        {
            RoleInfo theRole = LobbyClient.Instance.CurrentRole;
            if (theRole != null && theRole.Corps != null && theRole.Corps.Battle != null)
            {
                SceneConfig scfg = SceneConfigProvider.Instance.GetSceneConfigById(this.m_SceneId);
               if (scfg != null)
               {
                   this.m_ChapterId = scfg.m_Section;
                   CharpterInfo cInfo = theRole.Corps.Battle.m_Charpters[scfg.m_Section];
                   if (cInfo != null)
                   {
                       // Per-stage battle state keyed by scene id; Hps holds one remaining-HP
                       // percentage per boss, in the same order as BossNpcIdList.
                       CharpterInfo.BattleInfo tInfo = cInfo.Tollgates[this.m_SceneId];
                       if (tInfo != null && tInfo.Hps != null)
                       {
                           for (int i = 0; i < ctConfig.BossNpcIdList.Count; i++)
                           {
                               // Bosses without a matching HP entry are skipped, so the number of
                               // rows is the shorter of the two list lengths.
                               if (i < tInfo.Hps.Count)
                               {
                                   AddMonsterItem(ctConfig.BossNpcIdList[i], tInfo.Hps[i]);
                               }
                           }

                           if (btnEnter != null)
                           {
                               btnEnter.isEnabled = true;
                               bool isTrue = false;
                               // Enterable only when this stage is unfinished and the previous one
                               // is finished; a cleared stage, or one whose predecessor is still
                               // open, leaves the button disabled.
                               if (!tInfo.IsFinish && m_IsPreSceneFinish)
                               {
                                   isTrue = true;

                               }
                               btnEnter.isEnabled = isTrue;
                           }
                       }
                   }

                   if (this.lblName != null)
                   {
                       this.lblName.text = Dict.Get(scfg.m_SceneName);
                   }
                   if (this.lblDescribe != null)
                   {
                       this.lblDescribe.text = Dict.Get(scfg.m_SceneDescription);
                   }
               }

               if (this.lblLeftTime != null)
               {
                   int leftTime = 2;
                   // Same rule as on the chapter map: the configured maximum minus the count
                   // stored for this chapter.
                   theRole.CorpsDareCount.TryGetValue(this.m_ChapterId, out leftTime);
                   CorpsCharpterConfig ccConfig = CorpsCharpterConfigProvider.Instance.GetCorpsCharpterConfig(this.m_ChapterId);
                   if (ccConfig != null)
                   {
                       leftTime = ccConfig.MaxDareCount - leftTime;
                   }
                   if (this.lblLeftTime != null && ccConfig != null)
                   {
                       this.lblLeftTime.text = Dict.Format("StrDictionary_String_783", leftTime + "/" + ccConfig.MaxDareCount);
                   }
               }

               // Drop lists are indexed per hero, so HeroId 1 reads entry 0, HeroId 2 reads entry
               // 1, and so on.
               List<int> items = ctConfig.ItemIds[theRole.HeroId - 1];
               AddDrops(items);
            }
        }
    }

   

    /// <summary>
    /// Each drop is a copy of the template, with its MailAward and item icon set from the item id;
    /// the grid is repositioned once after all drops are added.
    /// </summary>
    private void AddDrops(List<int> items)
    {
        if (items != null && this.goDropItem != null && this.gridDrop != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                GameObject goitem = NGUITools.AddChild(this.gridDrop.gameObject, this.goDropItem);
                if (goitem != null)
                {
                    MailAward mail = goitem.GetComponent<MailAward>();
                    mail.InitInfo(items[i]);
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goitem, items[i]);
                }
            }
            this.gridDrop.repositionNow = true;
        }
    }

    /// <summary>
    /// Spawns a boss row from the template and lets UICorpsSceneIntroMonster work out the HP text
    /// and bar.
    /// </summary>
    private void AddMonsterItem(int npcId, int hpPercent)
    {
        if (this.gridMonster != null && this.goMonsterItem != null)
        {
            GameObject goMonster = NGUITools.AddChild(this.gridMonster.gameObject, this.goMonsterItem);
            if (goMonster != null)
            {
                UICorpsSceneIntroMonster monster = goMonster.GetComponent<UICorpsSceneIntroMonster>();
                if (monster != null)
                {
                    monster.UpdateView(npcId, hpPercent);
                }
            }
        }
    }


    public void OnClickEnter()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null)
        {
            return;
        }
        GroupInfo gInfo = roleInfo.Group;

        // With fewer than three members, the dialog's callback SendStart starts the stage alone if
        // the player confirms.
        if (gInfo.Count < 3)
        {
            MyAction<int> startWithAlone = SendStart;
            LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", Dict.Get("StrDictionary_String_419"), null, Dict.Get("StrDictionary_String_420"), Dict.Get("StrDictionary_String_10"), startWithAlone, false);
        }
        else
        {
            // In a full group, only the creator sends the start request. Other members get a tip,
            // unless UIDataCache reports they are already in a multi-player PVE scene.
            if (gInfo.CreatorGuid == roleInfo.Guid)
            {
                LogicForGfxThread.PublishLogicEvent("start_corps_tollgate", "lobby", this.m_ChapterId, this.m_SceneId);
            }
            else
            {
                if (!UIDataCache.Instance.IsMultPveScene())
                    DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_197");
            }
        }
    }

    private void SendStart(int action)
    {
        // Only action 1, the confirming choice, sends the start request.
        if (action == 1)
        {
            LogicForGfxThread.PublishLogicEvent("start_corps_tollgate", "lobby", this.m_ChapterId, this.m_SceneId);
        }
    }

    public void OnClickClose()
    {
        // Restores the runtime effect that this window's scene map hides, as the ranking window
        // does on close.
        if (null != UISceneEx.m_RuntimeEffect)
        {
            NGUITools.SetActive(UISceneEx.m_RuntimeEffect, true);
        }
        UIManager.Instance.HideWindowByName("CorpsSceneIntroduce");
    }

}
