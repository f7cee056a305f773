/*
 * Shows one invite-reward row. Init reads an InviteRewardConfig and, for reward type 2 only,
 * builds the title from the invite count and level and shows up to two rewards: gold or diamond as
 * a sprite and count, or any other item as its texture and count. UpdateItemInfo then sets the
 * state from the current role's invite data. OnClick sends a reward request only in the
 * Achieve_Can state, OnRewardAchieved switches the row to received, and Clear resets the id and
 * the state.
 */
using System;
using UnityEngine;

public class InviteItem : UIBase
{

    /// <summary>
    /// 三种状态
    /// 1、已经达成，需要领取奖励  0
    /// 2、未达成  1
    /// 3、已经达成，奖励已经领取 2
    /// </summary>
    public enum AchieveType
    {
        Achieve_Can,//领取
        Achieve_None,//未达成
        Achieve_Got,//已领取
    }

    private const string c_gold_icon = "jin-bi-tu-biao"; //金币图标资源
    private const string c_diamond_icon = "bao-shi-tu-biao"; //钻石图标资源
    private const string c_backgroud1 = "backgroud1"; 

    /// <summary>
    /// Reward ids that Init shows as gold or diamond currency in the sprite-and-count pair instead
    /// of looking them up as items.
    /// </summary>
    public const int c_money_type = 101;
    public const int c_diamond_type = 102;
    public UILabel m_LbTitle;
    public UISprite m_IconDiamand;
    public UILabel m_LbDiamandNum;
    public UITexture texItem;
    public UILabel m_LbItemNum;
    public GameObject m_canAchieve;
    public GameObject m_HaveAchieved;

    public GameObject m_Yangpizhi;

    public int m_ConfigID = 0;
    /// <summary>
    /// The state is kept as the int value of AchieveType and compared through casts.
    /// </summary>
    public int m_IsAchieved = (int)AchieveType.Achieve_None;

    protected override void StartImpl()
    {
        try
        {
            AddSubscribe();
        }
        catch (Exception e)
        {
            // Exceptions are logged with their stack trace and not rethrown.
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    public override void UnSubscribe()
    {
        base.UnSubscribe();
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception e)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    private void AddSubscribe()
    {
    }
    /// <summary>
    /// 点击领取按钮
    /// </summary>
    public void OnClick()
    {
        if (m_IsAchieved == (int)AchieveType.Achieve_Can)
        {
            // Sends the config id to lobby logic; the row's state changes only when
            // OnRewardAchieved or UpdateItemInfo runs later.
            MitaTec.LogicForGfxThread.PublishLogicEvent("ge_request_invite_reward", "lobby", m_ConfigID);
        }
    }


    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="nConfigID">配置文件ID</param>
    public void Init(int nConfigID)
    {
        MitaTec.InviteRewardConfig config = MitaTec.InviteRewardConfigProvider.Instance.GetInviteRewardConfig(nConfigID);
        if (null == config)
        {
            return;
        }
        // Configs of any other reward type return before any widget or m_ConfigID changes, so the
        // row keeps its earlier id and state.
        if (config.m_RewardType != 2)
        {
            return;
        }
        // Both markers stay hidden until UpdateItemInfo at the end of Init picks the state.
        NGUITools.SetActive(m_HaveAchieved, false);
        NGUITools.SetActive(m_canAchieve, false);

        m_ConfigID = nConfigID;

        string strDictKey = Dict.Get("StrDictionary_String_1059");

        // The format arguments are passed in order: invite count, then invite level.
        m_LbTitle.text = string.Format(strDictKey,config.m_InvitePlayerCount,config.m_InvitePlayerLv);
        // A reward slot is shown only when both its id and its count are non-zero.
        if (config.m_ItemsId[0] != 0 && config.m_ItemsCount[0] != 0)
        {
            if (config.m_ItemsId[0] == c_money_type)//金币
            {
                m_IconDiamand.spriteName = c_gold_icon;
                m_LbDiamandNum.text = config.m_ItemsCount[0].ToString();
            }
            else if (config.m_ItemsId[0] == c_diamond_type)
            {
                m_IconDiamand.spriteName = c_diamond_icon;
                m_LbDiamandNum.text = config.m_ItemsCount[0].ToString();
            }
            else
            {
                //图标
                MitaTec.ItemConfig item = MitaTec.ItemConfigProvider.Instance.GetItemConfig(config.m_ItemsId[0]);
                if (null == item)
                {
                    // A missing item config returns before UpdateItemInfo, so the markers stay
                    // hidden and m_IsAchieved keeps its earlier value.
                    return;
                }
                UnityEngine.Texture texture = MitaTec.ResourceSystem.GetSharedResource(item.m_ItemTrueName) as Texture;
                if (texItem != null && texture != null)
                {
                    texItem.mainTexture = texture;
                }
                m_LbItemNum.text = config.m_ItemsCount[0].ToString();
            }
        }

        // The second slot writes into the same widgets as the first, so with ids 101 and 102 the
        // diamond icon and its count are what remain.
        if (config.m_ItemsId[1] != 0 && config.m_ItemsCount[1] != 0)
        {
            if (config.m_ItemsId[1] == c_money_type)//金币
            {
                m_IconDiamand.spriteName = c_gold_icon;
                m_LbDiamandNum.text = config.m_ItemsCount[1].ToString();
            }
            else if (config.m_ItemsId[1] == c_diamond_type)
            {
                m_IconDiamand.spriteName = c_diamond_icon;
                m_LbDiamandNum.text = config.m_ItemsCount[1].ToString();
            }
            else
            {
                //图标
                MitaTec.ItemConfig item = MitaTec.ItemConfigProvider.Instance.GetItemConfig(config.m_ItemsId[1]);
                if (null == item)
                {
                    return;
                }
                UnityEngine.Texture texture = MitaTec.ResourceSystem.GetSharedResource(item.m_ItemTrueName) as Texture;
                if (texItem != null && texture != null)
                {
                    texItem.mainTexture = texture;
                }
                m_LbItemNum.text = config.m_ItemsCount[1].ToString();
            }
        }
        UpdateItemInfo();
    }

    public void Clear()
    {
        m_ConfigID = 0;
        m_IsAchieved = (int)AchieveType.Achieve_None;
    }

    /// <summary>
    /// Marks the row as received without checking the role data; renaming m_Yangpizhi to
    /// c_backgroud1 is the same marker that UpdateItemInfo sets.
    /// </summary>
    public void OnRewardAchieved()
    {
        NGUITools.SetActive(m_HaveAchieved, true);
        NGUITools.SetActive(m_canAchieve, false);
        m_IsAchieved = (int)AchieveType.Achieve_Got;
        //设置Item状态
        m_Yangpizhi.name = c_backgroud1;
    }

    /// <summary>
    /// The received list takes precedence. Otherwise only level 30 and level 50 targets are
    /// measured, against OverLv30Count and OverLv50Count: with a count of 3, three or more players
    /// give Achieve_Can and two give Achieve_None.
    /// </summary>
    public void UpdateItemInfo()
    {
        MitaTec.InviteRewardConfig inviteInfo = MitaTec.InviteRewardConfigProvider.Instance.GetInviteRewardConfig(m_ConfigID);
        if (null == inviteInfo)
        {
            return;
        }
        MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == roleInfo || null == roleInfo.MyInviteInfo)
        {
            return;
        }
        // A claimed reward stays Achieve_Got whatever the current invite counts are.
        if (roleInfo.MyInviteInfo.listRewardsHaveReceived.Contains(m_ConfigID))//如果已经领取了
        {
            NGUITools.SetActive(m_HaveAchieved, true);
            NGUITools.SetActive(m_canAchieve, false);
            m_IsAchieved = (int)AchieveType.Achieve_Got;
        }
        else
        {
            if (inviteInfo.m_InvitePlayerLv == 30)
            {
                if (inviteInfo.m_InvitePlayerCount > roleInfo.MyInviteInfo.OverLv30Count)
                {
                    NGUITools.SetActive(m_HaveAchieved, false);
                    NGUITools.SetActive(m_canAchieve, false);
                    m_IsAchieved = (int)AchieveType.Achieve_None;
                }
                else
                {
                    NGUITools.SetActive(m_HaveAchieved, false);
                    NGUITools.SetActive(m_canAchieve, true);
                    m_IsAchieved = (int)AchieveType.Achieve_Can;
                }
            }
            else if (inviteInfo.m_InvitePlayerLv == 50)
            {
                if (inviteInfo.m_InvitePlayerCount > roleInfo.MyInviteInfo.OverLv50Count)
                {
                    NGUITools.SetActive(m_HaveAchieved, false);
                    NGUITools.SetActive(m_canAchieve, false);
                    m_IsAchieved = (int)AchieveType.Achieve_None;
                }
                else
                {
                    NGUITools.SetActive(m_HaveAchieved, false);
                    NGUITools.SetActive(m_canAchieve, true);
                    m_IsAchieved = (int)AchieveType.Achieve_Can;
                }
            }
            else
            {
                // Targets at any level other than 30 or 50 are never claimable from this row.
                NGUITools.SetActive(m_HaveAchieved, false);
                NGUITools.SetActive(m_canAchieve, false);
                m_IsAchieved = (int)AchieveType.Achieve_None;
            }
        }
        //设置Item状态
        if (m_IsAchieved == (int)AchieveType.Achieve_Got)
            m_Yangpizhi.name = c_backgroud1;
    }
}
