/*
 * Lets the player choose up to four loot fighters from the hero and owned partners, storing the
 * choice in the current role's LootStateInfo.FightOrder, where a negative id stands for the hero.
 * The own list (goEntitys) has the hero in slot 0 and partner i in slot i+1. The team slots
 * (goTeams) follow FightOrder in order and feed the total fighting score. Both click events change
 * FightOrder and then redraw through InitView, whose order matters: ClearPanel creates and resets
 * the slots that InitOwnView and InitTeamView index. Each slot keeps its id as text in an id
 * label.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using System;

public class ChaosSetPartner : UIBase
{
    /// <summary>
    /// Size of goTeams when created; GetIdleTeamPos applies the same limit of four as a literal.
    /// </summary>
    const int c_TeamCount = 4;

    /// <summary>
    /// Cloned by ClearPanel into table for each own slot; its UIPartnerSlot is filled by
    /// InitOwnView and a ChaosAssit on it, if any, is set to loot mode.
    /// </summary>
    public GameObject prefabPartnerSlot;

    public UITable table;
    public GameObject[] goTeams = new GameObject[c_TeamCount];
    public UILabel lblTotalScore;

    /// <summary>
    /// Own slots created so far. They are reused across redraws and only hidden, never destroyed,
    /// when there are fewer partners.
    /// </summary>
    List<GameObject> goEntitys = new List<GameObject>();

    protected override void AwakeImpl()
    {
        try
        {
            // Both handlers receive an id as a string; the handles are kept in m_EventList for
            // UnSubscribe in OnDestroyImpl.
            object handle = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_chaos_click_partner_own", "ui", OnClickOwn);
            if (handle != null)
            {
                m_EventList.Add(handle);
            }

            handle = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_chaos_click_partner_team", "ui", OnClickTeam);
            if (handle != null)
            {
                m_EventList.Add(handle);
            }
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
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
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == role)
                return;
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        try
        {

        }
        catch(Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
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

    void SetId(GameObject go,int id)
    {
        Transform tran = go.transform.Find("id");
        if (null == tran)
            return;
        UILabel lbl = tran.GetComponent<UILabel>();
        if (null != lbl)
        {
            lbl.text = id.ToString();
        }
    }

    /// <summary>
    /// Returns 0 when the id child or its label is missing or the text is empty; non-numeric text
    /// makes Convert.ToInt32 throw FormatException.
    /// </summary>
    int GetId(GameObject go)
    {
        Transform tran = go.transform.Find("id");
        if (null == tran)
            return 0;
        UILabel lbl = tran.GetComponent<UILabel>();
        if (null != lbl && lbl.text.Length > 0)
        {
            return Convert.ToInt32(lbl.text);
        }
        return 0;
    }

    /// <summary>
    /// Writes "0" rather than emptying the label, so GetId on a cleared slot returns 0.
    /// </summary>
    void ClearId(GameObject go)
    {
        Transform tran = go.transform.Find("id");
        if (null == tran)
            return;
        UILabel lbl = tran.GetComponent<UILabel>();
        if (null != lbl)
        {
            lbl.text = "0";
        }
    }

    void ClearPanel()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return;
        List<PartnerInfo> partnerInfoList = role.PartnerStateInfo.GetAllPartners();
        // Keeps one slot more than the partner count, for the hero. With 3 partners and 2 existing
        // slots, needCount is 2 and the list grows to 4. When enough slots exist, or table or the
        // prefab is null, nothing is created.
        int needCount = partnerInfoList.Count + 1 - goEntitys.Count;
        if ((goEntitys.Count < (partnerInfoList.Count + 1)) && null != table && null != prefabPartnerSlot)
        {   
            // 创建N个 UIPartnerSlot
            for (int i = 0; i < needCount; ++i)
            {
                GameObject partnerEntity = NGUITools.AddChild(table.gameObject, prefabPartnerSlot);
                goEntitys.Add(partnerEntity);
                ChaosAssit assit = partnerEntity.GetComponent<ChaosAssit>();
                if (null != assit)
                {
                    assit.currChoosePartnerType = ChaosAssit.LootChoosePartnerType.Loot;
                }
            }
            // Has UITable lay the new slots out on its next update.
            table.repositionNow = true;
        }

        int ix = 0;
        // 最开始先把所有的 Slot 隐藏起来，然后根据实际的情况显示
        int count = goEntitys.Count;
        for (ix = 0; ix < count; ++ix)
        {
            ClearId(goEntitys[ix]);
            NGUITools.SetActive(goEntitys[ix], false);
        }

        // Every team slot is shown empty with the default frame and id "0"; its portrait and
        // fighting children end inactive until InitTeamView fills them.
        count = goTeams.Length;
        for(ix = 0; ix < count; ++ix)
        {
            NGUITools.SetActive(goTeams[ix], true);
            ClearId(goTeams[ix]);
            UISprite spr = goTeams[ix].GetComponent<UISprite>();
            if (null != spr)
            {
                spr.spriteName = "SEquipFrame1";
            }

            UIButton btn = goTeams[ix].GetComponent<UIButton>();
            if (null != btn)
            {
                btn.normalSprite = "SEquipFrame1";
            }

            Transform tran = goTeams[ix].transform.Find("portrait");
            if (null != tran)
            {
                tran.gameObject.SetActive(false);
                tran.gameObject.SetActive(true);
                tran.gameObject.SetActive(false);                
            }

            tran = goTeams[ix].transform.Find("Fighting");
            if (null != tran)
            {
                tran.gameObject.SetActive(false);
                tran.gameObject.SetActive(true);
                tran.gameObject.SetActive(false); 
            }

            tran = goTeams[ix].transform.Find("Fighting/fighting_value");
            if (null != tran)
            {
                tran.gameObject.SetActive(false);
                tran.gameObject.SetActive(true);
                tran.gameObject.SetActive(false);
            }
        }

        lblTotalScore.text = "0";
    }

    /// <summary>
    /// Linear search of FightOrder; returns false when the role or its loot state is missing.
    /// </summary>
    bool IsSelected(int id)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return false;

        LootStateInfo info = role.LootStateInfo;
        if (null == info || null == info.FightOrder)
            return false;
        
        int id1 = 0;
        foreach(var e in info.FightOrder)
        {
            id1 = e;
            if (id1 == id)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Score a partner adds, computed from the hero's own character info and the partner's
    /// append-attribute config id, then rounded down, so 245.8 gives 245. Returns 0 when there is
    /// no role or self info.
    /// </summary>
    int GetPartnerFighting(int partnerAttrId)
    {
        float fighting = 0f;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role)
        {
            CharacterInfo main = role.GetPlayerSelfInfo();
            if (null != main)
            {
                fighting = AttrCalculateUtility.CalculateAppendAttrFightingScore(main, partnerAttrId);
            }
        }
        return Mathf.FloorToInt(fighting);
    }

    /// <summary>
    /// Reads goEntitys[0] without a count check, so ClearPanel must have created at least the hero
    /// slot. A missing portrait, Fighting/value or chosen child returns early and leaves every
    /// partner slot hidden.
    /// </summary>
    void InitOwnView()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return;

        LootStateInfo info = role.LootStateInfo;
        if (null == info || null == info.FightOrder)
            return;

        // 刷新自己的头像
        string portrait = "jianshi";
        // Keeps the default sprite name above when no player config exists for the hero id.
        PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
        if (null != config)
        {
            portrait = config.m_Portrait;
        }

        Transform tran = goEntitys[0].transform.Find("portrait");
        if (null == tran)
            return;
        UISprite sprPortrait = tran.GetComponent<UISprite>();
        if (null != sprPortrait)
        {
            sprPortrait.spriteName = portrait;
        }
        NGUITools.SetActive(goEntitys[0], true);
        
        // 刷新自己的战斗力
        tran = goEntitys[0].transform.Find("Fighting/value");
        if (null == tran)
            return;
        UILabel lblFighting = tran.GetComponent<UILabel>();
        if (null != lblFighting)
        {
            lblFighting.text = role.FightingScore.ToString();
        }

        tran = goEntitys[0].transform.Find("chosen");
        if (null == tran)
            return;
        NGUITools.SetActive(tran.gameObject, false);

        int partnerId = 0;
        // The hero's chosen marker is shown when any FightOrder entry is negative.
        foreach(var e in info.FightOrder)
        {
            partnerId = e;
            if (partnerId < 0)
            {
                NGUITools.SetActive(tran.gameObject, true);
                break;
            }
        }

        // Gives the hero slot id -1, the negative value InitTeamView also treats as the hero.
        SetId(goEntitys[0], -1);

        List<PartnerInfo> partnerInfoList = role.PartnerStateInfo.GetAllPartners();
        int partnerCount = partnerInfoList.Count;
        for (int i = 0; i < partnerCount; ++i)
        {
            int id = i + 1;
            PartnerInfo partnerInfo = partnerInfoList[i];
            if (null == partnerInfo)
                continue;
            // Partners beyond the created slots are skipped; ClearPanel normally creates one slot
            // per partner plus the hero's.
            if (id >= goEntitys.Count)
                continue;
            UIPartnerSlot slot = goEntitys[id].GetComponent<UIPartnerSlot>();
            if (null != slot)
            {
                slot.InitPartnerInfo(partnerInfo);
            }
            NGUITools.SetActive(goEntitys[id], true);

            Transform tran1 = goEntitys[id].transform.Find("chosen");
            if (null != tran1)
            {
                if (IsSelected(partnerInfo.Id))
                {
                    NGUITools.SetActive(tran1.gameObject, true);
                }
                else
                {
                    NGUITools.SetActive(tran1.gameObject, false);
                }
            }

            SetId(goEntitys[id], partnerInfo.Id);
        }
    }

    void InitTeamView()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return;
        float score = 0f;
        LootStateInfo info = role.LootStateInfo;
        if (null == info || null == info.FightOrder)
            return;
        int count = info.FightOrder.Count;
        int maxCount = goTeams.Length;
        // When FightOrder holds more ids than there are team slots, none is drawn and the total
        // stays at the "0" set by ClearPanel.
        if (count > maxCount)
        {
            return;
        }

        for (int i = 0; i < count; ++i)
        {
            int partnerId = info.FightOrder[i];
            // A negative id draws the hero. A missing portrait or fighting child returns, which
            // stops the remaining entries and leaves the total at the last sum shown.
            if (partnerId < 0)
            {
                // 主角
                // 刷新自己的头像
                string portrait = "jianshi";
                PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
                if (null != config)
                {
                    portrait = config.m_Portrait;
                }

                Transform tran1 = goTeams[i].transform.Find("portrait");
                if (null == tran1)
                    return;
                UISprite sprPortrait = tran1.GetComponent<UISprite>();
                if (null != sprPortrait)
                {
                    sprPortrait.spriteName = portrait;
                }
                NGUITools.SetActive(tran1.gameObject, true);
                // 刷新自己的战斗力
                tran1 = goTeams[i].transform.Find("Fighting");
                if (null == tran1)
                    return;
                NGUITools.SetActive(tran1.gameObject, true);
                tran1 = goTeams[i].transform.Find("Fighting/fighting_value");
                if (null == tran1)
                    return;
                UILabel lblFighting = tran1.GetComponent<UILabel>();
                if (null != lblFighting)
                {
                    lblFighting.text = role.FightingScore.ToString();
                }
                NGUITools.SetActive(tran1.gameObject, true);

                score += role.FightingScore;

                SetId(goTeams[i], -1);
            }
            else
            {
                // 伙伴
                PartnerInfo partnerInfo = role.PartnerStateInfo.GetPartnerInfoById(partnerId);
                // A partner id the role no longer has is skipped, leaving that team slot as
                // ClearPanel reset it; later entries still use their own index.
                if (null == partnerInfo)
                    continue;
                UIPartnerSlot slot = goTeams[i].GetComponent<UIPartnerSlot>();
                if (null != slot)
                {
                    slot.InitPartnerInfo(partnerInfo);
                }

                Transform tran = goTeams[i].transform.Find("portrait");
                if (null != tran)
                {
                    NGUITools.SetActive(tran.gameObject, true);
                }

                // Partner score comes from GetPartnerFighting. For example, a hero at 1500 plus
                // partners worth 320 and 210 gives 2030.
                score += GetPartnerFighting(partnerInfo.GetAppendAttrConfigId());

                SetId(goTeams[i], partnerInfo.Id);
            }

            // Written after each entry, so the label shows the running sum; the cast drops any
            // fraction.
            lblTotalScore.text = ((int)score).ToString();
        }
    }

    void InitView()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return;

        ClearPanel();
        InitOwnView();
        InitTeamView();
    }

    /// <summary>
    /// Returns the current count as the next free team index (2 entries give 2), or -1 once four
    /// are chosen. The FightOrder passed in must not be null.
    /// </summary>
    int GetIdleTeamPos(LootStateInfo info)
    {
        int count = info.FightOrder.Count;
        if (count >= 4)
        {
            return -1;
        }

        return count;
    }

    public void OnClickOwn(string id)
    {
        // A non-numeric id throws FormatException out of the handler before anything changes.
        int partnerId = Convert.ToInt32(id);
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return;
        LootStateInfo info = role.LootStateInfo;
        if (null == info || null == info.FightOrder)
            return;
        // A chosen id is removed. Otherwise it is appended if a team slot is free, or a centred
        // dictionary tip is published when the team is full.
        if (info.FightOrder.Contains(partnerId))
        {
            info.FightOrder.Remove(partnerId);
        }
        else
        {
            int pos = GetIdleTeamPos(info);
            if (pos >= 0)
            {
                info.FightOrder.Add(partnerId);
            }
            else
            {
                string tip = Dict.Get("StrDictionary_String_1038");
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", tip, UIScreenTipPosEnum.AlignCenter, new Vector3(0f, 0f, 0f));
            }
        }

        InitView();
    }

    public void OnClickTeam(string id)
    {
        int partnerId = Convert.ToInt32(id);
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
            return;

        LootStateInfo info = role.LootStateInfo;
        if (null == info || null == info.FightOrder)
            return;

        // Removing an id shifts the later entries forward, so the team slots close the gap on
        // redraw. An id not in the list changes nothing but still triggers the redraw.
        info.FightOrder.Remove(partnerId);

        InitView();
    }
}
