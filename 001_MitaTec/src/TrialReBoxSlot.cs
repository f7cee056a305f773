/*
 * Shows one purchasable chest slot. Init stores the scene, difficulty and remaining time, reads
 * the chest level and price from the current role's AFK reward info, and fills the labels, graying
 * the slot when it is locked. OnClickBuy checks gold, bag space and remaining time in that order,
 * then opens a confirmation dialog. The dialog's callback, Yes, sends the purchase request.
 * UpdateTime changes only the stored time that the click check reads. It does not redraw the slot.
 */
using MitaTec;
using UnityEngine;

public class TrialReBoxSlot : UIBase
{
    public SceneDifficulty BoxType;
    public UILabel lblName;
    public UILabel lblCost;
    public UISprite spBox;
    public UIButton btnBuy;
    public GameObject goEffect;
       
    /// <summary>
    /// Picks the name text in GetBoxNameByIndex, and only values 1 to 5 produce a name.
    /// </summary>
    private int m_BoxLevel;
    private int m_Cost;
    private MatchSceneEnum m_SceneId;
    private SceneDifficulty m_Hard;
    /// <summary>
    /// Must be above zero for OnClickBuy to open the dialog, and it stays 0 until Init or
    /// UpdateTime sets it.
    /// </summary>
    private int m_LeftTime;


    internal void Init(MatchSceneEnum sceneId, SceneDifficulty hard, int leftTime, bool hasUnlock = true)
    {
        m_SceneId = sceneId;
        m_Hard = hard;
        m_LeftTime = leftTime;

        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        // When the role or its reward info is missing, level and cost keep their earlier values (0
        // on a first call), so the name is empty and the cost label reads "0".
        if (roleInfo != null && roleInfo.AFKRewardInfo != null)
        {
            m_BoxLevel = roleInfo.AFKRewardInfo.ChestLevel;
            m_Cost = roleInfo.AFKRewardInfo.ChestPrice;
        }
        if (lblName != null)
        {
            lblName.text = GetBoxNameByIndex(m_BoxLevel);
        }
        if (lblCost != null)
        {
            lblCost.text = m_Cost.ToString();
        }
        if (spBox != null)
        {
            // The sprite is grayed exactly when the slot is locked, while the button and effect
            // follow hasUnlock directly.
            spBox.SetGray(!hasUnlock);
        }
        if (btnBuy != null)
        {
            btnBuy.isEnabled = hasUnlock;
        }
        if (goEffect != null)
        {
            NGUITools.SetActive(goEffect, hasUnlock);
        }
	}

    /// <summary>
    /// Formats the level's text into the difficulty template; for example, index 3 on Hard gives
    /// Dict.Format of key 408 with the text of key 403, and any index outside 1 to 5 returns an
    /// empty string.
    /// </summary>
    private string GetBoxNameByIndex(int index)
    {
        string Name = string.Empty;
        switch(index)
        {
            case 1:
                Name = Dict.Format(GetHardDictId(), Dict.Get("StrDictionary_String_401"));
                break;
            case 2:
                Name = Dict.Format(GetHardDictId(), Dict.Get("StrDictionary_String_402"));
                break;
            case 3:
                Name = Dict.Format(GetHardDictId(), Dict.Get("StrDictionary_String_403"));
                break;
            case 4:
                Name = Dict.Format(GetHardDictId(), Dict.Get("StrDictionary_String_404"));
                break;
            case 5:
                Name = Dict.Format(GetHardDictId(), Dict.Get("StrDictionary_String_405"));
                break;
        }

        return Name;
    }

    /// <summary>
    /// Difficulties other than these three return an empty key, which is then used as the format
    /// key.
    /// </summary>
    private string GetHardDictId()
    {
        switch (m_Hard)
        {
            case SceneDifficulty.Easy:
                return "StrDictionary_String_406";
            case SceneDifficulty.Normal:
                return "StrDictionary_String_407";
            case SceneDifficulty.Hard:
                return "StrDictionary_String_408";
        }
        return string.Empty;
    }


    /// <summary>
    /// Each failed check shows its own tip and stops, so the dialog opens only when gold covers
    /// m_Cost, IsItemBagEnough(10) passes and time remains.
    /// </summary>
    public void OnClickBuy()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null)
        {
            if (roleInfo.GoldTotal >= m_Cost)
            {
                if(roleInfo.IsItemBagEnough(10))
                {
                    if (m_LeftTime > 0)
                    {
                        MyAction<int> EntryCallBack = new MyAction<int>(Yes);
                        // The message has the cost filled in, and the dialog reports the chosen
                        // button to Yes as an int.
                        LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", Dict.Format("StrDictionary_String_506", m_Cost), null,
                                                         Dict.Get("StrDictionary_String_5"), Dict.Get("StrDictionary_String_10"), EntryCallBack, false);
                        
                    }
                    else
                    {
                        DFMUtils.Instance.ShowSceenTips("StrDictionary_String_399");
                    }
                }
                else
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_901");
                }
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_107");
            }

        }
    }

    /// <summary>
    /// Only button id 1 sends the request; any other id does nothing.
    /// </summary>
    private void Yes(int id)
    {
        if (id == 1)
        {
            // Scene and difficulty go out as ints, in that order.
            LogicForGfxThread.PublishLogicEvent("ge_get_afk_chest", "lobby", (int)m_SceneId, (int)m_Hard);
        }
    }

	/// <summary>
	/// Called from outside to keep the click check current; the labels are left as they are.
	/// </summary>
	internal void UpdateTime(int time) {
       m_LeftTime = time;
	}
}
