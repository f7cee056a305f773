/*
 * Runs the chat block-list window. Awake subscribes to the list sync and the row delete events,
 * and Start clears the rows and asks lobby logic for the list. Each sync rebuilds every row from
 * the role's ChatShieldInfo, with online users first and then by nickname, and updates the
 * "count/40" label. Rows are held in m_ShieldDict by guid. A delete click is mapped from its row
 * object to a guid and sent to lobby logic, and the row only disappears at the next sync;
 * OnDestroyImpl removes the subscriptions and the rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using Object = UnityEngine.Object;

public class ShieldManage : UIBase
{
    #region 成员

    /// <summary>
    /// 最大屏蔽数
    /// </summary>
    private const int c_ShieldCountMax = 40;

    /// <summary>
    /// 当前选择的item
    /// </summary>
    private UInt64 m_CurSelGuid = 0;

    /// <summary>
    /// 屏蔽信息字典
    /// </summary>
    private Dictionary<UInt64, ShieldItemInfo> m_ShieldDict = new Dictionary<ulong, ShieldItemInfo>();

    #endregion

    #region 生命周期

    protected override void AwakeImpl()
    {
        try
        {
            object obj = null;
            //同步屏蔽信息
            obj = LogicForGfxThread.EventForGfx.Subscribe("ge_sync_shield_list", "ui", OnEventSyncShieldList);
            if (obj != null)
            {
                m_EventList.Add(obj);
            }

            obj = LogicForGfxThread.EventForGfx.Subscribe<GameObject>("ge_click_del_shield", "ui", OnEventClickDelShield);
            if (obj != null)
            {
                m_EventList.Add(obj);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            object obj;
            foreach (var item in m_EventList)
            {
                obj = item;
                if (obj != null)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(obj);
                }
            }
            // Cleared after unsubscribing so no token is handled twice.
            m_EventList.Clear();

            ClearItem();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            // The label shows "0/40" until the requested list arrives through ge_sync_shield_list.
            ClearItem();
            RefreshShieldNum();
            //请求屏蔽列表信息
            LogicForGfxThread.PublishLogicEvent("ge_require_chat_shield_list", "lobby");
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 消息处理

    private void OnEventSyncShieldList()
    {
        try
        {
            // Without a role the existing rows and count are left unchanged.
            if (null == LobbyClient.Instance.CurrentRole)
            {
                return;
            }
            // Every row is destroyed and rebuilt, so guids missing from the new list drop out.
            ClearItem();
            Dictionary<UInt64, ChatUserShildInfo> shieldDic = LobbyClient.Instance.CurrentRole.ChatShieldInfo;
            if (null != shieldDic && shieldDic.Count > 0)
            {
                List<ChatUserShildInfo> shieldList = SortShield(shieldDic);
                if (null != shieldList && shieldList.Count > 0)
                {
                    for (int i = 0; i < shieldList.Count; ++i)
                    {
                        AddShieldItem(shieldList[i]);
                    }
                }
            }
            RefreshShieldNum();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void OnEventClickDelShield(GameObject item)
    {
        try
        {
            ShieldItemInfo itemInfo = GetShieldItemInfo(item);
            if (null != itemInfo)
            {
                // Only a request is sent here; the row and the count change when the next sync
                // rebuilds the list.
                LogicForGfxThread.PublishLogicEvent("ge_chat_del_shield", "lobby", itemInfo.m_Guid);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //关闭界面
    public void OnClickCloseShield()
    {
        // Rows are destroyed before hiding, and StartImpl builds them again from a fresh request.
        ClearItem();
        UIManager.Instance.HideWindowByName("Shield");
    }

    //查找好友
    public void OnClickSearcher()
    {
        UIManager.Instance.ShowWindowByName("Verification");
        GameObject verificationObj = UIManager.Instance.GetWindowGoByName("Verification");
        if (null != verificationObj)
        {
            // Opens the verification window in add-to-block-list mode.
            verificationObj.GetComponent<UIVerification>().InitOpenType(UIVerification.OpenType.AddShield);
        }
    }

    #endregion

    #region 屏蔽item管理

    public void ClearItem()
    {
        if (null != m_ShieldDict)
        {
            KeyValuePair<UInt64, ShieldItemInfo> kv;
            foreach (var item in m_ShieldDict)
            {
                kv = item;
                ShieldItemInfo info = kv.Value;
                if (null != info && null != info.m_GameObj)
                {
                    // Destroyed immediately rather than at the end of the frame, so the grid no
                    // longer holds these rows when new ones are added during the same rebuild.
                    NGUITools.DestroyImmediate(info.m_GameObj);
                }
            }
            m_ShieldDict.Clear();
        }
    }

    internal ShieldManage.ShieldItemInfo GetShieldItemInfo(UInt64 guid)
    {
        if (m_ShieldDict.ContainsKey(guid))
        {
            return m_ShieldDict[guid];
        }
        return null;
    }

    /// <summary>
    /// Matches the clicked object to a row by Unity instance id in a linear scan, and returns null
    /// when no row holds it.
    /// </summary>
    internal ShieldManage.ShieldItemInfo GetShieldItemInfo(GameObject obj)
    {
        KeyValuePair<UInt64, ShieldItemInfo> kv;
        foreach (var item in m_ShieldDict)
        {
            kv = item;
            ShieldItemInfo itemInfo = kv.Value;
            if (obj.GetInstanceID() == itemInfo.m_GameObj.GetInstanceID())
            {
                return itemInfo;
            }
        }
        return null;
    }

    #endregion

    #region 界面显示

    /// <summary>
    /// 刷新屏蔽人数
    /// </summary>
    private void RefreshShieldNum()
    {
        // The count is the number of entries in m_ShieldDict, so a guid listed twice is counted
        // once.
        string countStr = string.Format("{0}/{1}", m_ShieldDict.Count, c_ShieldCountMax);
        Transform trans = transform.Find("shangxian/Label");
        if (null != trans)
        {
            UILabel lable = trans.gameObject.GetComponent<UILabel>();
            if (null != lable)
            {
                lable.text = countStr;
            }
        }
    }

    /// <summary>
    /// 添加新的屏蔽名单
    /// </summary>
    /// <param name="shildInfo"></param>
    private void AddShieldItem(ChatUserShildInfo shildInfo)
    {
        if (null != shildInfo)
        {
            //判断是否已存在
            ShieldItemInfo itemInfo = GetShieldItemInfo(shildInfo.Guid);
            // An existing guid reuses its entry, and only the stored info is replaced.
            if (null == itemInfo)
            {
                itemInfo = new ShieldItemInfo();
                itemInfo.m_Guid = shildInfo.Guid;
                m_ShieldDict.Add(itemInfo.m_Guid, itemInfo);
            }

            // The entry keeps the result of Clone rather than the role's own ChatUserShildInfo.
            itemInfo.m_UserShieldInfo = shildInfo.Clone();

            //添加item
            Transform parentTrans = gameObject.transform.Find("ScrollView/Grid");
            // A row object is created only for an entry that has none, from the "UI/Friend/Shield"
            // prefab under the grid.
            if (null != parentTrans && null == itemInfo.m_GameObj)
            {
                GameObject item = MitaTec.ResourceSystem.GetSharedResource("UI/Friend/Shield") as GameObject;
                item = NGUITools.AddChild(parentTrans.gameObject, item);
                if (null != item)
                {
                    itemInfo.m_GameObj = item;
                }
            }

            SetShieldItemInfo(itemInfo);
            //调整grid
            parentTrans = gameObject.transform.Find("ScrollView/Grid");
            if (null != parentTrans)
            {
                UIGrid grid = parentTrans.gameObject.GetComponent<UIGrid>();
                if (null != grid)
                {
                    // Asks NGUI's UIGrid to lay out its children again on its next update, so rows
                    // added in one sync are positioned together.
                    grid.repositionNow = true;
                }
            }
        }
    }

    /// <summary>
    /// 设置item信息
    /// </summary>
    /// <param name="itemInfo"></param>
    private void SetShieldItemInfo(ShieldItemInfo itemInfo)
    {
        // Entries without a row object or info are skipped, e.g. when the grid was not found.
        if (null == itemInfo || null == itemInfo.m_GameObj || null == itemInfo.m_UserShieldInfo)
        {
            return;
        }
        GameObject obj = itemInfo.m_GameObj;
        ChatUserShildInfo shieldInfo = itemInfo.m_UserShieldInfo;
        if (null != obj && null != shieldInfo)
        {
            Transform trans = obj.transform.Find("name");
            UILabel uiLab;
            if (null != trans)
            {
                uiLab = trans.gameObject.GetComponent<UILabel>();
                if (null != uiLab)
                {
                    uiLab.text = shieldInfo.Nickname;
                }
                DFMUtils.Instance.SetVipMedalBeforeNickname(uiLab, itemInfo.m_UserShieldInfo.VipMedalId);
            }
            trans = obj.transform.Find("lv");
            if (null != trans)
            {
                uiLab = trans.gameObject.GetComponent<UILabel>();
                if (null != uiLab)
                {
                    uiLab.text = "Lv." + shieldInfo.Level.ToString();
                }
            }
            //职业头像
            trans = obj.transform.Find("head");
            if (null != trans)
            {
                UISprite spriteBg = trans.gameObject.GetComponent<UISprite>();
                if (null != spriteBg)
                {
                    PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(shieldInfo.HeroId);
                    spriteBg.spriteName = config.m_PortraitForCell;
                }
            }
            trans = obj.transform.Find("zhanli");
            if (null != trans)
            {
                UILabel uiLab2 = trans.gameObject.GetComponent<UILabel>();
                if (null != uiLab2)
                {
                    uiLab2.text = shieldInfo.FightingScore.ToString();
                }
            }
        }
    }

    private List<ChatUserShildInfo> SortShield(Dictionary<UInt64, ChatUserShildInfo> shieldDic)
    {
        List<ChatUserShildInfo> leftList = new List<ChatUserShildInfo>();
        foreach (var item in shieldDic)
        {
            var key = item.Key;
            leftList.Add(shieldDic[key]);
        }
        // The order built here is the order of AddShieldItem calls, so it becomes the row order
        // under the grid.
        leftList.Sort(CompareShields);
        return leftList;
    }

    /// <summary>
    /// Online users come before offline ones, and users with the same online status are ordered by
    /// string.Compare on Nickname, e.g. an online "Zed" precedes an offline "Amy".
    /// </summary>
    private int CompareShields(ChatUserShildInfo ChatUserShildInfo1, ChatUserShildInfo ChatUserShildInfo2)
    {
        int result = 0;
        if (ChatUserShildInfo1.IsOnline == ChatUserShildInfo2.IsOnline)
        {
            return string.Compare(ChatUserShildInfo1.Nickname, ChatUserShildInfo2.Nickname);
        }
        
        if (ChatUserShildInfo1.IsOnline)
        {
            return -1;
        }
        if (ChatUserShildInfo2.IsOnline)
        {
            return 1;
        }
        return result;
    }

    #endregion

    #region 内部类

    /// <summary>
    /// 屏蔽item基本类
    /// </summary>
    internal class ShieldItemInfo
    {
        /// <summary>
        /// 唯一id
        /// </summary>
        public UInt64 m_Guid;

        /// <summary>
        /// item
        /// </summary>
        public GameObject m_GameObj;

        /// <summary>
        /// 屏蔽信息
        /// </summary>
        public ChatUserShildInfo m_UserShieldInfo;
    }

    #endregion
}
