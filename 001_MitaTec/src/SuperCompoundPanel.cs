/*
 * Drives the combine panel: the category buttons pick a tab on m_view, and logic events enable or
 * gray the preview and combine buttons or refresh the bag. The selected inputs are read from the
 * static SuperCompoundLeftArea.m_items array. Their ids are summed into an id-to-count map that
 * goes to ItemCombineConfigProvider.CanCombine, both to combine and to preview possible results.
 * Combining runs a chain of checks: a current role, one free bag slot, and a confirm dialog when
 * tradable and non-tradable inputs are mixed. It then opens a quantity window, asks to confirm a
 * money cost, or publishes the input guids as a ge_combine_item logic event.
 */
using MitaTec;
using System;
using System.Collections.Generic;
using UnityEngine;


public class SuperCompoundPanel : UIBase
{
    public const int btnNums = 8;
    public GameObject[] buttons = new GameObject[8];
    public SuperCompoundView m_view;
    public UIButton m_prebtn;
    public UIButton m_compoundBtn;
    /// <summary>
    /// Built on the first click and then kept. It maps a category button's GameObject name to a
    /// case number from 0 to 7. Because it is static, every panel instance shares it.
    /// </summary>
    private static Dictionary<string, int> gh;
    /// <summary>
    /// Subscribes before wiring the clicks. Both run in one try block, so if AddSubscribe throws,
    /// the exception is only logged and no button gets OnButtonClick.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();

            ButtonAddClick();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Logs any exception thrown by UnSubscribe instead of letting it escape the destroy call.
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Each Subscribe result is added to m_EventList only when it is non-null, so a failed
    /// subscription leaves no null entry. The channel names differ in case: "superCompound" for the
    /// two button events, "supercompound" for the bag refresh.
    /// </summary>
    private void AddSubscribe()
    {
        var id = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe",
            "ui", new MyAction(UnSubscribe));
        if (null != id)
        {
            m_EventList.Add(id);
        }

        id = LogicForGfxThread.EventForGfx.Subscribe("can_compound_btn",
            "superCompound", new MyAction(EnabelBtn));
        if (null != id)
        {
            m_EventList.Add(id);
        }

        id = LogicForGfxThread.EventForGfx.Subscribe("can_not_compound_btn",
            "superCompound", new MyAction(DisableBtn));
        if (null != id)
        {
            m_EventList.Add(id);
        }

        id = LogicForGfxThread.EventForGfx.Subscribe("refresh_super_compound_bag",
            "supercompound", new MyAction(RefreshBag));
        if (null != id)
        {
            m_EventList.Add(id);
        }
    }

    /// <summary>
    /// Redraws the bag each time the panel is enabled.
    /// </summary>
    protected override void OnEnableImpl()
    {
        try
        {
            RefreshBag();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Null entries in buttons are skipped. The += adds a handler, so calling this a second time
    /// would make one click run OnButtonClick twice.
    /// </summary>
    private void ButtonAddClick()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (null != buttons[i])
            {
                UIEventListener.Get(buttons[i].gameObject).onClick += OnButtonClick;
            }
        }
    }

    /// <summary>
    /// Maps the clicked object's name to a tab. For example, "03fushi" gives case 2, which sets
    /// T_Gems. A name that is not in the map leaves the tab as it was, but RefreshView still runs.
    /// </summary>
    public void OnButtonClick(GameObject go)
    {
        string name = go.name;
        if (null != name)
        {
            Dictionary<string, int> stringIntDict;
            // The eight names are added once. Add throws on a duplicate key, so each name must
            // stay distinct.
            if (null == gh)
            {
                stringIntDict = new Dictionary<string, int>(8);
                stringIntDict.Add("01jinglian", 0);
                stringIntDict.Add("02fumo", 1);
                stringIntDict.Add("03fushi", 2);
                stringIntDict.Add("04tianfuka", 3);
                stringIntDict.Add("05zhuangbeisuipian", 4);
                stringIntDict.Add("06zhuangbei", 5);
                stringIntDict.Add("07tongban", 6);
                stringIntDict.Add("08qita", 7);
                gh = stringIntDict;
            }
            int gh_p;
            if (gh.TryGetValue(name, out gh_p))
            {
                switch (gh_p)
                {
                    case 0:
                        {
                            m_view.Tab = SuperCompoundTab.T_Refine;
                        }
                        break;

                    case 1:
                        {
                            m_view.Tab = SuperCompoundTab.T_Magic;
                        }
                        break;

                    case 2:
                        {
                            m_view.Tab = SuperCompoundTab.T_Gems;
                        }
                        break;

                    case 3:
                        {
                            m_view.Tab = SuperCompoundTab.T_TalentCard;
                        }
                        break;

                    case 4:
                        {
                            m_view.Tab = SuperCompoundTab.T_EquipChip;
                        }
                        break;

                    case 5:
                        {
                            m_view.Tab = SuperCompoundTab.T_Equipment;
                        }
                        break;

                    case 6:
                        {
                            m_view.Tab = SuperCompoundTab.T_Partner;
                        }
                        break;

                    case 7:
                        {
                            m_view.Tab = SuperCompoundTab.T_other;
                        }
                        break;
                }
            }
        }

        m_view.RefreshView();
    }

    /// <summary>
    /// Sends the current tab back through the Tab setter before redrawing, so the view is rebuilt
    /// without switching tabs.
    /// </summary>
    private void RefreshBag()
    {
        m_view.Tab = m_view.Tab;
        m_view.RefreshView();
    }

    /// <summary>
    /// Shows the shared rule-intro window and fills it with the SuperCompound_Explain text. If the
    /// window object or its TrialRuleIntro component is missing, the window is still shown but is
    /// not filled.
    /// </summary>
    public void OnExplain()
    {
        UIManager.Instance.ShowWindowByName("TrialRuleIntro");
        GameObject window = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");
        if (null != window)
        {
            TrialRuleIntro rule = window.GetComponent<TrialRuleIntro>();
            if (null != rule)
            {
                rule.UpdateData(Dict.Get("SuperCompound_Explain"));
            }
        }
    }

    /// <summary>
    /// Handler for the combine button. With no current role it does nothing. Without one free bag
    /// slot it shows a centered tip and stops. Otherwise it either asks first through a two-button
    /// dialog or goes straight to SendCompound.
    /// </summary>
    public void OnCompound()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }

        if (!role.IsItemBagEnough(1))
        {
            DFMUtils.Instance.SendScreeTipCenter("StrDictionary_String_1082", "1");
            return;
        }

        // CheckLock is true when the selection mixes tradable and non-tradable items, so the
        // player must confirm before those inputs are combined.
        if (CheckLock())
        {
            MyAction<int> callback = new MyAction<int>(OnCompoundCallBack);
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, callback, "SuperCompound_Tips_005");
        }
        else
        {
            SendCompound();
        }
    }

    /// <summary>
    /// A dialog result of 2 cancels, and any other value goes on to SendCompound.
    /// </summary>
    private void OnCompoundCallBack(int param)
    {
        if (param == 2)
        {
            return;
        }

        SendCompound();
    }

    /// <summary>
    /// Chooses one of three paths from the matched recipe. If more than one combine is possible and
    /// the recipe has exactly one result id, the quantity window opens. Otherwise, a recipe that
    /// costs money asks for confirmation. Anything else combines once. With no matching recipe
    /// nothing happens.
    /// </summary>
    private void SendCompound()
    {
        int nums = 0;
        ItemCombineConfig icc;
        GetItemCompoundConfig(out icc, out nums);
        if (null == icc)
        {
            return;
        }

        // Example: nums 3 with a single result id opens the window with a maximum of 3 and a
        // current value of 1. nums 3 with two result ids falls through to the money check.
        if (nums > 1 && icc.m_ItemIdList.Count == 1)
        {
            {
                UIManager.Instance.ShowWindowByName("SuperCompoundNums");
                GameObject wind = UIManager.Instance.GetWindowGoByName("SuperCompoundNums");
                if (null == wind)
                {
                    return;
                }

                SuperCompoundNumsPanel cnp = wind.GetComponent<SuperCompoundNumsPanel>();
                if (null == cnp)
                {
                    return;
                }

                // Fills the quantity window's limits, labels and input field, and hands it icc.
                // InputChange is called only after all of these are set.
                cnp.m_maxNum = nums;
                cnp.m_curNum = 1;
                cnp.lblMaxNum.text = nums.ToString();
                cnp.lblNum.text = cnp.m_curNum.ToString();
                cnp.inputLbl.value = cnp.m_curNum.ToString();
                cnp.icc = icc;
                cnp.InputChange();
            }
        }
        else if (icc.m_CostMoney > 0)
        {
            MyAction<int> callback = new MyAction<int>(OnCompoundMoneyCostCallBack);
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, callback, "SuperCompound_Tips_006", icc.m_CostMoney);
        }
        else
        {
            SendCombineItem(1);
        }
    }

    /// <summary>
    /// Sums ItemNum for each ItemId over the non-null entries of SuperCompoundLeftArea.m_items and
    /// counts those entries. For example, slots holding (id 5, 2), (id 5, 3) and (id 7, 1) give the
    /// map {5: 5, 7: 1} and a count of 3. CanCombine then fills icc and nums from the map and the
    /// count, and may set icc to null when nothing matches.
    /// </summary>
    private void GetItemCompoundConfig(out ItemCombineConfig icc, out int nums)
    {
        Dictionary<int, int> m_dic = new Dictionary<int, int>();
        ItemDataInfo[] ids = SuperCompoundLeftArea.m_items;
        int notNullIdiNums = 0;
        for (int i = 0; i < ids.Length; i++)
        {
            if (null != ids[i])
            {
                notNullIdiNums++;
                if (m_dic.ContainsKey(ids[i].ItemId))
                {
                    int value = 0;
                    m_dic.TryGetValue(ids[i].ItemId, out value);
                    m_dic[ids[i].ItemId] = ids[i].ItemNum + value;
                }
                else
                {
                    m_dic.Add(ids[i].ItemId, ids[i].ItemNum);
                }
            }
        }

        // If there is exactly one distinct id and its show type is T_TalentCard or
        // T_PartnerSoulCard, CanCombine is passed 1 in place of the slot count. Every other case
        // passes the real count of non-null slots.
        if (m_dic.Count == 1)
        {
            ItemConfig ic = null;
            // The map holds exactly one pair here, so this loop runs once.
            foreach (var pair in m_dic)
            {
                int id = pair.Key;
                ic = ItemConfigProvider.Instance.GetItemConfig(id);
            }

            //传家宝和马甲不设置 叠放个数限制也可叠放
            if (null != ic && (ic.m_ShowType == DF_ShowType.T_TalentCard ||
                ic.m_ShowType == DF_ShowType.T_PartnerSoulCard))
            {
                ItemCombineConfigProvider.Instance.CanCombine(m_dic, 1, out icc, out nums);
            }
            else
            {
                ItemCombineConfigProvider.Instance.CanCombine(m_dic,
                    notNullIdiNums, out icc, out nums);
            }
        }
        else
        {
            ItemCombineConfigProvider.Instance.CanCombine(m_dic, notNullIdiNums,
                out icc, out nums);
        }
    }

    /// <summary>
    /// Runs after the money-cost dialog. A result of 2 cancels. Otherwise the recipe is looked up
    /// again from the current selection, and the role's money is checked against m_CostMoney. If
    /// money is short, a tip is shown; if not, one combine is sent.
    /// </summary>
    private void OnCompoundMoneyCostCallBack(int param)
    {
        if (param == 2)
        {
            return;
        }

        int nums = 0;
        ItemCombineConfig icc;
        GetItemCompoundConfig(out icc, out nums);
        if (null == icc)
        {
            return;
        }

        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }

        if (role.Money < icc.m_CostMoney)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_106");
            return;
        }

        SendCombineItem(1);
    }

    /// <summary>
    /// Collects the distinct guids of the non-null inputs in slot order and publishes them with
    /// nums as ge_combine_item on the lobby channel. Every call in this class passes 1.
    /// </summary>
    private void SendCombineItem(int nums)
    {
        ItemDataInfo[] ids = SuperCompoundLeftArea.m_items;
        List<ulong> guidList = new List<ulong>();
        for (int i = 0; i < ids.Length; i++)
        {
            if (null != ids[i] && !guidList.Contains(ids[i].ItemGuid))
            {
                guidList.Add(ids[i].ItemGuid);
            }
        }

        LogicForGfxThread.PublishLogicEvent("ge_combine_item", "lobby", guidList, nums);
    }

    /// <summary>
    /// 转换时不能 绑定就绑定 不绑定就不绑定
    /// </summary>
    private bool CheckLock()
    {
        // Returns true at the first non-null entry whose IsCanTrade differs from the first
        // non-null entry. An empty selection, or one where every item matches, returns false.
        bool canLock = false;
        ItemDataInfo[] ids = SuperCompoundLeftArea.m_items;
        ItemDataInfo id = null;
        for (int i = 0; i < ids.Length; i++)
        {
            if (null != ids[i])
            {
                if (null == id)
                {
                    id = ids[i];
                }

                if (id.IsCanTrade != ids[i].IsCanTrade)
                {
                    canLock = true;
                    break;
                }
            }
        }

        return canLock;
    }

    /// <summary>
    /// Opens the preview window and passes it the same id-to-count map and slot count that
    /// GetItemCompoundConfig builds, including the single talent or partner soul card rule. The
    /// preview therefore looks up the same recipe the combine would use. If the window object or
    /// its component is missing, it stops after showing the window.
    /// </summary>
    public void OnPreView()
    {
        UIManager.Instance.ShowWindowByName("SuperCompoundPre");
        GameObject view = UIManager.Instance.GetWindowGoByName("SuperCompoundPre");
        if (null == view)
        {
            return;
        }

        SuperCompoundPreViewPanel pre = view.GetComponent<SuperCompoundPreViewPanel>();
        if (null == pre)
        {
            return;
        }

        Dictionary<int, int> m_dic = new Dictionary<int, int>();
        ItemDataInfo[] ids = SuperCompoundLeftArea.m_items;
        int notNullIdiNums = 0;
        for (int i = 0; i < ids.Length; i++)
        {
            if (null != ids[i])
            {
                notNullIdiNums++;
                if (m_dic.ContainsKey(ids[i].ItemId))
                {
                    int value = 0;
                    m_dic.TryGetValue(ids[i].ItemId, out value);
                    m_dic[ids[i].ItemId] = ids[i].ItemNum + value;
                }
                else
                {
                    m_dic.Add(ids[i].ItemId, ids[i].ItemNum);
                }
            }
        }

        if (m_dic.Count == 1)
        {
            ItemConfig ic = null;
            foreach (var pair in m_dic)
            {
                int id = pair.Key;
                ic = ItemConfigProvider.Instance.GetItemConfig(id);
            }

            if (null != ic && (ic.m_ShowType == DF_ShowType.T_TalentCard ||
                ic.m_ShowType == DF_ShowType.T_PartnerSoulCard))
            {
                pre.InitData(m_dic, 1);
            }
            else
            {
                pre.InitData(m_dic, notNullIdiNums);
            }
        }
        else
        {
            pre.InitData(m_dic, notNullIdiNums);
        }

        return;
    }

    /// <summary>
    /// Turns off both buttons and grays them. It stops early if either button is unassigned. A
    /// missing UIWidget on the preview button also skips graying the combine button.
    /// </summary>
    private void DisableBtn()
    {
        if (m_prebtn == null || m_compoundBtn == null)
            return;

        m_prebtn.enabled = false;
        m_compoundBtn.enabled = false;
        UIWidget widget = m_prebtn.GetComponent<UIWidget>();
        if (widget == null)
            return;
        widget.SetGray(true);

        widget = m_compoundBtn.GetComponent<UIWidget>();
        if (widget == null)
            return;
        widget.SetGray(true);
    }

    /// <summary>
    /// Re-enables both buttons and clears gray only where it is set. The reset of defaultColor to
    /// white is reached only when both buttons have a UIWidget.
    /// </summary>
    private void EnabelBtn()
    {
        if (m_prebtn == null || m_compoundBtn == null)
            return;

        m_prebtn.enabled = true;
        m_compoundBtn.enabled = true;
        UIWidget widget = m_prebtn.GetComponent<UIWidget>();
        if (widget == null)
            return;

        if (widget.IsGray())
            widget.SetGray(false);

        widget = m_compoundBtn.GetComponent<UIWidget>();
        if (widget == null)
            return;
        if (widget.IsGray())
            widget.SetGray(false);

        m_prebtn.defaultColor = Color.white;
        m_compoundBtn.defaultColor = Color.white;
    }
}
