/*
 * Lets the player pick an ordered team of up to four fighters (the hero and their partners) and
 * shows the team's combined fighting score. The team is stored in the current role's
 * LootStateInfo.LootOrder. The left side has one candidate slot per fighter in goEntitys, and the
 * right side has the goTeams slots, which follow LootOrder position by position. The click events
 * "ge_chaos_click_own" and "ge_chaos_click_team" pass an id string; the handlers edit LootOrder
 * and then InitView redraws everything by running ClearPanel, InitOwnView and InitTeamView in that
 * order. Each slot's "id" child label records which fighter it shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MitaTec;
using UnityEngine;

public class ChaosTeam : UIBase
{
    /// <summary>
    /// Sets the default length of goTeams and is the cap on LootOrder that GetIdleTeamPos enforces.
    /// </summary>
    private const int c_TeamCount = 4;

    //奖励可选出战伙伴显示
    public GameObject prefabPartnerSlot;//可选的伙伴模板
    public UITable table;

    public UILabel lblTotalScore;

    //展示团队信息
    public GameObject[] goTeams = new GameObject[c_TeamCount];

    /// <summary>
    /// Pool of candidate slot instances. ClearPanel grows it and nothing here shrinks it. Index 0
    /// is reserved for the hero and index i+1 for partner i.
    /// </summary>
    List<GameObject> goEntitys = new List<GameObject>();

    protected override void AwakeImpl()
    {
        try
        {
            // Each subscription that is not null goes into m_EventList; OnDestroyImpl later calls
            // UnSubscribe.
            var subEvent = LogicForGfxThread.EventForGfx.Subscribe<string>(
                    "ge_chaos_click_own",
                    "ui",
                    this.OnClickOwn);

            if (subEvent != null)
            {
                m_EventList.Add(subEvent);
            }

            subEvent = LogicForGfxThread.EventForGfx.Subscribe<string>(
                    "ge_chaos_click_team",
                    "ui",
                    this.OnClickTeam);

            if (subEvent != null)
            {
                m_EventList.Add(subEvent);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            // The view is first drawn at Start; after that it is redrawn only by the two click
            // handlers.
            InitView();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null) return;


        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        try
        {

        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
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
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Writes the fighter id into the slot's "id" label: -1 for the hero, PartnerInfo.Id for a
    /// partner. ClearId writes "0" instead.
    /// </summary>
    private void SetId(GameObject go, int id)
    {
        Transform t = go.transform.Find("id");
        if (null == t) return;

        UILabel label = t.GetComponent<UILabel>();
        if (null != label)
        {
            label.text = id.ToString();
        }
    }

    /// <summary>
    /// Reads back the id written by SetId. Returns 0 when the slot has no "id" child, no UILabel,
    /// or empty text.
    /// </summary>
    private int GetId(GameObject go)
    {
        Transform t = go.transform.Find("id");
        if (null == t) return 0;

        UILabel label = t.GetComponent<UILabel>();
        if (null != label && label.text.Length>0)
        {
            // Convert.ToInt32 throws a FormatException if the label holds text that is not
            // numeric.
            return Convert.ToInt32(label.text);
        }

        return 0;
    }

    private void ClearId(GameObject go)
    {
        Transform t = go.transform.Find("id");
        if (null == t) return;

        UILabel label = t.GetComponent<UILabel>();
        if (null != label )
        {
            label.text = "0";
        }
    }

    private void ClearPanel()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null) return;

        var allPartners = role.PartnerStateInfo.GetAllPartners();
        // Counts the slots still needed so the pool holds one per partner plus the hero. For
        // example, 5 partners and 2 existing slots give 6 - 2 = 4 new slots. When the pool is
        // already large enough, the check below skips creation.
        int extralen = allPartners.Count + 1 - goEntitys.Count;
        if (goEntitys.Count < (allPartners.Count+1) && table != null && prefabPartnerSlot !=null)
        {
            for(int i=0;i<extralen;i++)
            {
                GameObject go = NGUITools.AddChild(table.gameObject, prefabPartnerSlot);
                goEntitys.Add(go);

                ChaosAssit assit = go.GetComponent<ChaosAssit>();
                if (assit != null)
                {
                    // Each newly created slot gets its ChaosAssit choose type set to Tax.
                    assit.currChoosePartnerType = ChaosAssit.LootChoosePartnerType.Tax;
                }
            }

            // Tells the UITable to lay out its children again after new slots are added.
            table.repositionNow = true;
        }

        // Hides every pool slot and resets its id to "0". Slots with no matching partner therefore
        // stay hidden after InitOwnView runs.
        int count = goEntitys.Count;
        for (int i = 0; i < count;i++)
        {
            ClearId(goEntitys[i]);
            NGUITools.SetActive(goEntitys[i], false);
        }

        count = goTeams.Length;
        for (int i = 0; i < count;i++ )
        {
            NGUITools.SetActive(goTeams[i], true);
            ClearId(goTeams[i]);
            //h.1:填充底框
            UISprite sprite = goTeams [i].GetComponent<UISprite> ();
            if (null != sprite) {
                sprite.spriteName = "SEquipFrame1";
            }
            UIButton btn = goTeams [i].GetComponent<UIButton> ();
            if (null != btn) {
                btn.normalSprite = "SEquipFrame1";
            }

            //h.2:清队员头像
            Transform t = goTeams [i].transform.Find ("portrait");
            // The child is toggled off, on, then off, so it ends inactive. InitTeamView turns it
            // back on only for positions that are filled.
            if (null != t) {
                t.gameObject.SetActive (false);
                t.gameObject.SetActive (true);
                t.gameObject.SetActive (false);
            }

            //h.3:清战力
            t = goTeams [i].transform.Find ("Fighting");
            if (null != t) {
                t.gameObject.SetActive (false);
                t.gameObject.SetActive (true);
                t.gameObject.SetActive (false);
            }

            t = goTeams [i].transform.Find ("Fighting/fighting_value");
            if (null != t) {
                t.gameObject.SetActive (false);
                t.gameObject.SetActive (true);
                t.gameObject.SetActive (false);
            }
        }

        // The total stays "0" unless InitTeamView finds at least one position to fill.
        lblTotalScore.text = "0";
    }

    /// <summary>
    /// Does a linear scan of LootOrder. Returns false when the role, LootStateInfo or LootOrder is
    /// missing.
    /// </summary>
    private bool IsSelected(int id)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null) return false;

        LootStateInfo info = role.LootStateInfo;
        if (info == null || info.LootOrder == null) return false;

        foreach (int Id in info.LootOrder)
        {
            if (Id == id) return true;
        }
        return false;
    }

    /// <summary>
    /// Gets the score from the player's own character info combined with the partner's appended
    /// attribute config. Returns 0 when there is no role or no self info. The result is floored, so
    /// 1234.9 becomes 1234.
    /// </summary>
    private int GetPartnerFighting(int partnerAttrId)
    {
        float fighting = 0;
        //计算伙伴的战斗力
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            //附加伙伴属性，一定是主角属性加上伙伴属性，之后计算的战力
            MitaTec.CharacterInfo roleInfo = role.GetPlayerSelfInfo();
            if (roleInfo != null)
            {
                fighting = AttrCalculateUtility.CalculateAppendAttrFightingScore(roleInfo, partnerAttrId);
            }
        }

        return Mathf.FloorToInt(fighting);
    }

    private void InitOwnView()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null) return;


        LootStateInfo info = role.LootStateInfo;
        if (info == null || info.LootOrder == null) return;

        //Step 0:获取主角image
        string portrait = "jianshi";
        // Falls back to the "jianshi" portrait when there is no PlayerConfig for the role's
        // HeroId.
        PlayerConfig playcfg = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
        if (playcfg != null)
        {
            portrait = playcfg.m_Portrait;
        }
        //Step 1:更新主角头像
        Transform t = goEntitys[0].transform.Find("portrait");
        if (null == t)return;
        
        UISprite sprite = t.GetComponent<UISprite>();
        if (null != sprite)
        {
            sprite.spriteName = portrait;
        }
        NGUITools.SetActive(goEntitys[0], true);
        
        //Step 2:显示主角战力
        t = goEntitys[0].transform.Find("Fighting/value");
        if (null == t) return;

        UILabel label = t.GetComponent<UILabel>();
        if (null != label)
        {
            label.text = role.FightingScore.ToString();
        }
        
        //Step 3:显示主角已选择
        t = goEntitys[0].transform.Find("chosen");
        if (null == t) return;
        NGUITools.SetActive(t.gameObject, false);
        
        // The hero slot shows as chosen if any negative id appears in LootOrder.
        foreach(int id in info.LootOrder)
        {
            if (id < 0)
            {
                NGUITools.SetActive(t.gameObject, true);
                break;
            }
        }

        //Step 4:设置主角Id，必须是-1
        SetId(goEntitys[0], -1);


        ///////以上完成角色部分
        
        var allPartners = role.PartnerStateInfo.GetAllPartners();
        int count = allPartners.Count;
        for (int idx = 0; idx < count;idx++)
        {
            // Partner idx goes into slot idx + 1 because slot 0 belongs to the hero. Null partners
            // and partners with no pool slot are skipped, so their slots stay hidden.
            int t_id = idx + 1;
            PartnerInfo info2 = allPartners[idx];
            if (info2 == null || t_id >= goEntitys.Count) continue;
            
            //Step 1:通过icon, prior, friendship数据初始化
            UIPartnerSlot comp = goEntitys[t_id].GetComponent<UIPartnerSlot>();
            if (null != comp)
            {
                comp.InitPartnerInfo(info2);
            }

            NGUITools.SetActive(goEntitys[t_id], true);
    
            //Step 2:显示已选择
            t = goEntitys[t_id].transform.Find("chosen");
            if (null != t)
            {
                if (IsSelected(info2.Id))
                {
                    NGUITools.SetActive(t.gameObject, true);
                }
                else
                {
                    NGUITools.SetActive(t.gameObject, false);
                }
            }

            SetId(goEntitys[t_id], info2.Id);

        }
    }

    private void InitTeamView()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null) return;

        float fighting = 0; //总战力

        LootStateInfo info = role.LootStateInfo;
        if (info == null || info.LootOrder == null) return;

        int count1 = info.LootOrder.Count;
        int count2 = goTeams.Length;
        // If LootOrder is longer than the number of team slots, nothing is filled and the total
        // stays "0".
        if (count1 > count2) return;

        for (int i = 0; i < count1; i++)
        {
            int id = info.LootOrder[i];

            // Any negative id in LootOrder stands for the hero.
            if (id < 0)
            {
                #region 处理角色

                //h.1 获取角色头像
                string portrait = "jianshi";
                PlayerConfig playcfg = PlayerConfigProvider.Instance.GetPlayerConfig(role.HeroId);
                if (playcfg != null)
                {
                    portrait = playcfg.m_Portrait;
                }

                //h.2 更新角色
                Transform t = goTeams[i].transform.Find("portrait");
                // Unlike the partner branch, which uses continue, a missing child here returns and
                // leaves every later position unfilled.
                if (null == t) return;
                UISprite sprite = t.GetComponent<UISprite>();
                if (null != sprite)
                {
                    sprite.spriteName = portrait;
                }
                NGUITools.SetActive(t.gameObject, true);

                //h.3 更新角色战力
                t = goTeams[i].transform.Find("Fighting");
                if (null == t) return;
                NGUITools.SetActive(t.gameObject, true);

                t = goTeams[i].transform.Find("Fighting/fighting_value");
                if (null == t) return;
                UILabel label = t.GetComponent<UILabel>();
                if (null != label)
                {
                    label.text = role.FightingScore.ToString();

                }
                NGUITools.SetActive(t.gameObject, true);

                //计算战力
                fighting += role.FightingScore;

                SetId(goTeams[i], -1);

                #endregion
            }
            else
            {
                #region 处理伙伴

                PartnerInfo info2 = role.PartnerStateInfo.GetPartnerInfoById(id);
                // An id that matches no partner is skipped, so that slot keeps its cleared look
                // and its id stays "0".
                if (info2 == null) continue;

                //h.1 更新icon
                UIPartnerSlot comp = goTeams[i].GetComponent<UIPartnerSlot>();
                if (null != comp)
                {
                    comp.InitPartnerInfo(info2);
                }
                

                //h.2 更新头像
                Transform t = goTeams[i].transform.Find("portrait");
                if (null != t)
                {
                    // Only the portrait is switched back on for partners. The Fighting child stays
                    // hidden; the partner's score counts only toward the total.
                    NGUITools.SetActive(t.gameObject, true);
                }

                fighting += GetPartnerFighting(info2.GetAppendAttrConfigId());

                SetId(goTeams[i], info2.Id);

                #endregion
            }

            // The label is rewritten after each position. The cast truncates the sum; for example,
            // a hero at 5000 plus a partner at 1200 gives "6200".
            lblTotalScore.text = ((int)fighting).ToString();
        }
    }

    private void InitView()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null) return;

        //先清空
        ClearPanel();

        InitOwnView();
        InitTeamView();
    }

    /// <summary>
    /// Team positions are filled in order, so the next free index equals the current count. A count
    /// of 3 gives 3, and a count of 4 or more gives -1 (full).
    /// </summary>
    private int GetIdleTeamPos(LootStateInfo info)
    {
        int Count = info.LootOrder.Count;
        if (Count >= c_TeamCount) return -1;

        return Count;
    }

    public void OnClickOwn(string id)
    {
        // The id arrives as a string from the event; -1 stands for the hero.
        int Id = Convert.ToInt32(id);

        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null) return;

        LootStateInfo info = role.LootStateInfo;
        if (info == null || info.LootOrder == null) return;

        //如果已经包含，则移除
        if (info.LootOrder.Contains(Id))
        {
            info.LootOrder.Remove(Id);
        }
        else      //右侧是上场已经选择的伙伴
        {
            //如果没满则增加
            int pos = GetIdleTeamPos(info);
            // Only the return value's sign is used; the id is always appended to the end.
            if (pos >= 0) info.LootOrder.Add(Id);  //加到最后一个位置
            else
            {
                // When the team is full, a dictionary tip is published centred on the screen and
                // LootOrder is left unchanged.
                string tip = Dict.Get("StrDictionary_String_1038");
                LogicForGfxThread.EventForGfx.Publish(
                            "ge_screen_tip",
                            "ui",
                            tip, UIScreenTipPosEnum.AlignCenter, new Vector3(0.0f, 0.0f, 0.0f));
            }
        }

        // Every click redraws the whole panel from LootOrder.
        InitView();
    }

    public void OnClickTeam(string id)
    {
        int Id = Convert.ToInt32(id);

        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role == null) return;

        LootStateInfo info = role.LootStateInfo;
        if (info == null || info.LootOrder == null) return;


        // Removing an id that is not in the list changes nothing, but the view is still redrawn.
        info.LootOrder.Remove(Id);  //剔除此id

        InitView();
    }
}
