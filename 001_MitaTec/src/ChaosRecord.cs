/*
 * Shows the player's loot combat history as cells cloned from a prefab under a grid. Each time the
 * panel is enabled it publishes get_history to the logic side. The sync_loot_history event,
 * subscribed in AwakeImpl, rebuilds the list after clearing the old cells, while StartImpl builds
 * it once without clearing. For each LootHistory entry of the current role, InitView adds a cell
 * and fills it with UpdateInfo (looter name, score, time, partner portraits) and then UpdateResult
 * (win or loss markers), judged from the current role's side.
 */
using MitaTec;
using UnityEngine;
using System;
using System.Collections.Generic;

// 匹配结果UI模块
public class ChaosRecord : UIBase
{

    const int c_MaxRecord = 10;
    public GameObject goHistoryGrid = null;                                                 // Grid
    /// <summary>
    /// Prefab cloned once per history entry under goHistoryGrid; with it or the grid null, InitView
    /// draws nothing.
    /// </summary>
    public GameObject goCell = null;

    // Use this for initialization
    protected override void AwakeImpl()
    {
        // The handle goes into m_EventList so UnSubscribe in OnDestroyImpl can release it; a null
        // handle is not stored.
        object handle = LogicForGfxThread.EventForGfx.Subscribe("sync_loot_history", "loot", OnSyncLootHistory);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            InitView();
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            // Requests the history on every enable; the cells are only redrawn when
            // sync_loot_history arrives.
            LogicForGfxThread.PublishLogicEvent("get_history", "loot");
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    void OnSyncLootHistory()
    {
        InitView(true);
    }

    /// <summary>
    /// A win shows "win" and empties the "lose" label, while a loss shows "false" and fills the
    /// label from the dictionary; the label is activated either way. Each lookup returns early when
    /// its child is missing, so later children keep their previous state.
    /// </summary>
    void UpdateResult(GameObject go, bool isWin)
    {
        Transform tran = go.transform.Find("false");
        if (null == tran)
            return;
        NGUITools.SetActive(tran.gameObject, !isWin);
        tran = go.transform.Find("win");
        if (null == tran)
            return;
        NGUITools.SetActive(tran.gameObject, isWin);
        tran = go.transform.Find("lose");
        if (null == tran)
            return;
        UILabel lblLose = tran.GetComponent<UILabel>();
        if (null != lblLose)
        {
            if (isWin)
            {
                lblLose.text = string.Empty;
            }
            else
            {
                lblLose.text = Dict.Get("StrDictionary_String_1045");
            }
        }
        NGUITools.SetActive(tran.gameObject, true);
    }

    /// <summary>
    /// A missing Label3, Label1 or time child, or a time child with no UILabel, returns before the
    /// partner portraits are set and before the cell itself is activated.
    /// </summary>
    void UpdateInfo(GameObject go, LootCombatInfo info)
    {
        bool isSuccess = info.IsSuccess;

        Transform tran = go.transform.Find("Label3");
        if (null == tran)
            return;
        UILabel lblNickName = tran.GetComponent<UILabel>();
        if (null != lblNickName)
        {
            lblNickName.text = info.Looter.NickName;
        }
        NGUITools.SetActive(tran.gameObject, true);

        tran = go.transform.Find("Label1");
        if (null == tran)
            return;
        UILabel lblScore = tran.GetComponent<UILabel>();
        if (null != lblScore)
        {
            lblScore.text = info.Looter.FightScore.ToString();
        }
        NGUITools.SetActive(tran.gameObject, true);

        tran = go.transform.Find("time");
        if (null == tran)
            return;
        UILabel lblTime = tran.GetComponent<UILabel>();
        if (null == lblTime)
            return;
        lblTime.text = info.LootEndTime.ToString();
        NGUITools.SetActive(tran.gameObject, true);

        int count = 0;
        // 获取N个 Partner
        for (count = 0; count < 4; count++)
        {
            // Hides all four partner slots and empties the sprite on the slot object itself; the
            // portrait set later is on its portrait child.
            tran = go.transform.Find("Partner" + count);
            if (null != tran)
            {
                NGUITools.SetActive(tran.gameObject, false);
                UISprite sprPortrait = tran.GetComponent<UISprite>();
                if (null != sprPortrait)
                {
                    sprPortrait.spriteName = string.Empty;
                }
            }
        }

        int id = 0;
        int it = 0;
        List<int> lootOrder = new List<int>();
        // Shows one Partner slot per LootOrder entry in order; entries after the fourth find no
        // Partner child and only add to lootOrder.
        foreach (var e in info.Looter.LootOrder)
        {
            it = e;
            lootOrder.Add(it);
            tran = go.transform.Find("Partner" + id);
            if (null != tran)
            {
                NGUITools.SetActive(tran.gameObject, true);
            }
            ++id;
        }
        for(int i=0;i<lootOrder.Count;i++)
        {
            tran = go.transform.Find("Partner" + i + "/portrait");
            if (null == tran)
                continue;
            UISprite sprPortrait = tran.GetComponent<UISprite>();
            if (null == sprPortrait)
                continue;
            int partnerId = lootOrder[i];
            // A positive id is a partner whose portrait comes from the NPC config reached through
            // its LinkId, and zero or negative uses the looter's hero portrait. For example,
            // LootOrder 5, -1 puts partner 5's NPC portrait in Partner0 and the hero's in
            // Partner1.
            if (partnerId > 0)
            {
                PartnerConfig partnerConfig = PartnerConfigProvider.Instance.GetPartnerConfig(partnerId);
                if (null != partnerConfig)
                {
                    NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(partnerConfig.LinkId);
                    if (null != npcConfig)
                    {
                        sprPortrait.spriteName = npcConfig.m_Portrait;
                    }
                }
            }
            else
            {
                PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(info.Looter.HeroId);
                if (null != playerConfig)
                {
                    sprPortrait.spriteName = playerConfig.m_Portrait;
                }
            }
        }

        // This hides the "lose" label; UpdateResult, which runs after this, shows it again.
        tran = go.transform.Find("lose");
        if (null != tran)
        {
            NGUITools.SetActive(tran.gameObject, false);
        }

        NGUITools.SetActive(go, true);
    }

    void ClearTable()
    {
        if (null != goHistoryGrid)
        {
            // Without includeInactive only cells on active objects are found. Destroy takes effect
            // at the end of the frame, so the old cells still exist while InitView adds the new
            // ones.
            ChaosCell[] cells = goHistoryGrid.GetComponentsInChildren<ChaosCell>();
            for (int i = cells.Length - 1; i >= 0; --i)
            {
                UnityEngine.Object.Destroy(cells[i].gameObject);
            }
        }
    }

    void InitView(bool isClear = false)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return;
        LootStateInfo info = role.LootStateInfo;
        if (null == info || null == info.LootHistory)
            return;

        if (null == goHistoryGrid || null == goCell)
            return;
        if (isClear)
        {
            ClearTable();
        }
        int historyCount = info.LootHistory.Count;
        // Walks LootHistory from its last entry to its first, so the last entry becomes the first
        // cell added.
        for (int count = historyCount - 1; count >= 0; --count)
        {
            LootCombatInfo e = info.LootHistory[count];
            if (null == e)
                continue;
            bool isSuccess = e.IsSuccess;
            // IsSuccess is kept when this role is the looter and inverted otherwise. An entry with
            // IsSuccess true and another looter's nickname is shown as a loss.
            if (!e.Looter.NickName.Equals(role.Nickname))
            {
                isSuccess = !isSuccess;
            }
            GameObject go = NGUITools.AddChild(goHistoryGrid, goCell);
            if (go != null)
            {
                UpdateInfo(go, e);
                UpdateResult(go, isSuccess);
            }

            GridSort();
        }

        GridSort();
    }

    void GridSort()
    {
        if (null != goHistoryGrid)
        {
            UIGrid grid = goHistoryGrid.GetComponent<UIGrid>();
            if (null != grid)
            {
                // Has NGUI's UIGrid lay its children out on its next update rather than
                // immediately.
                grid.repositionNow = true;
            }
        }
    }
}
