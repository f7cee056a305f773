/*
 * Card for one talent dungeon opponent, showing level, name, fighting score, portrait and the
 * reward item from its drop config, with a challenge button. StartChallenge checks the remaining
 * fights and bag space. It may ask for confirmation or hand off to the owning UITalentDungeon to
 * buy more fights, and it finally publishes start_challenge with the target's Guid.
 * SetUITalentDungeon must be called for the buy path, and Init must run before any challenge.
 */
using System;
using MitaTec;
using UnityEngine;

public class UITDTargetInfo : UIBase
{
    public UISprite HeadSprite;
    public UILabel NameLabel;
    public UILabel LevelLabel;
    public UILabel FightScoreLabel;
    public UIButton ChallengeButton;
    public UISprite ItemIcon;
    public UILabel ItemName;
    public UILabel ItemNum;

    private TDTargetInfo m_TargetInfo = null;

    private UITalentDungeon m_Dungeon = null;
    protected override void StartImpl()
    {
    }
    protected override void UpdateImpl()
    {
    }
    public void SetUITalentDungeon(UITalentDungeon dungeon)
    {
        m_Dungeon = dungeon;
    }
    public void Init(TDTargetInfo playerInfo)
    {
        // A null target keeps the previous target and labels.
        if (playerInfo == null)
        {
            return;
        }

        m_TargetInfo = playerInfo;

        if (LevelLabel != null)
        {
            LevelLabel.text = "Lv." + playerInfo.Level.ToString();
        }
        if (NameLabel != null)
        {
            NameLabel.text = playerInfo.Name;
        }
        if (FightScoreLabel != null)
        {
            FightScoreLabel.text = playerInfo.FightScore.ToString();
        }
        PlayerConfig pPlayerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(playerInfo.HeroId);
        if (pPlayerConfig != null)
        {
            if (HeadSprite != null)
            {
                HeadSprite.spriteName = pPlayerConfig.m_Portrait;
            }
        }

        ItemDropConfig drop = ItemDropConfigProvider.Instance.GetItemDropConfig(playerInfo.DropId);
        if (drop != null)
        {
            ShowItem(drop.ItemId, drop.ItemNum);
        }
    }
  #region 挑战
    public void StartChallenge()
    {
        try
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            // Remaining fights are checked first. Buying is tried only when none are left, and
            // only through an assigned dungeon that allows it; otherwise an info dialog is shown.
            if (roleInfo != null && roleInfo.TalentDungeon.LeftFightCount > 0)
            {
                //需要已可以显示在背包的物品数量
                if (roleInfo.IsItemBagEnough(1))
                {
                    DirectChallenge();
                }
                else
                {
                    // With too little bag space, the two-button dialog still lets the player go
                    // ahead by confirming.
                    DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, OnBagAlertConfirm, "StrDictionary_String_902", 1);
                }
            }
            else if (m_Dungeon != null && m_Dungeon.CanBuyFightCount())
            {
                m_Dungeon.BuyFightCount();
            }
            else
            {
                DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_1019");
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(string.Empty + ex.Message + "\n" + ex.StackTrace);
        }

    }

    void DirectChallenge()
    {
        UITalentDungeon.IsSuccessItemShowed = false;        
        LogicForGfxThread.EventForGfx.Publish("wait_operation_result","ui",new MyAction(OnReChallenge),10,null);                      //若超时，允许玩家再次挑战
        LogicForGfxThread.PublishLogicEvent("start_challenge", "talentdungeon", m_TargetInfo.Guid);
    }

    void OnBagAlertConfirm(int button)
    {
        // Any button other than Confirm drops the challenge.
        if (button == (int)UIDialogRetT.Confirm)
        {
            DirectChallenge();
        }
    }

    void OnReChallenge()
    {
        // Resends the request for the stored target without clearing IsSuccessItemShowed or arming
        // a new wait.
        LogicForGfxThread.PublishLogicEvent("start_challenge", "talentdungeon", m_TargetInfo.Guid);
    }
  #endregion   
    void ShowItem(int itemid, int num)
    {
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemid);
        if (config != null)
        {
            if (ItemIcon != null)
            {
                string _name = string.Empty;
                // Talent type 0 uses the item id as the sprite name, so item 3001 becomes "3001";
                // other types use the talent card sprite name.
                if (config.m_TalentType == 0)
                {
                    _name = string.Empty + itemid;
                }
                else
                {
                    _name = TanlentCardInfoBig.GetTalentCardName((TalentType)config.m_TalentType);
                }
                ItemIcon.spriteName = _name;
                // A MailAward on the icon, if present, also receives the item id.
                MailAward temp = ItemIcon.GetComponent<MailAward>();
                if (temp != null)
                {
                    temp.InitInfo(itemid);
                }
            }
            if (ItemName != null)
            {
                ItemName.text = Dict.Get(config.m_ItemName);
            }
            if (ItemNum != null)
            {
                // A count above 1 shows as X3 for 3; a single item shows no count.
                if (num > 1)
                {
                    ItemNum.text = "X" + num;
                }
                else
                {
                    ItemNum.text = string.Empty;
                }
            }
        }
        else
        {
            // An unknown item id leaves the icon, name and count as they were.
            Debug.LogError("TalentDungeon Item not find itemid=" + itemid);
        }
    }
}
