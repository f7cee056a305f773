/*
 * Keeps a window's shared title bar current. Each update writes the current role's currencies,
 * stamina and vitality into whichever labels are assigned, and enabling it also reloads the
 * vitality cap and the hero portrait. The buy buttons open purchase windows. ClosePanel hides the
 * window named in windowName, then reopens the screen that window belongs to, judged by chapter
 * configs and the two name lists the constructor builds.
 */
using System;
using MitaTec;
using System.Collections.Generic;

public class UnifyTitle : UIBase
{
    /// <summary>
    /// Stamina is shown against this fixed cap. The vitality cap is loaded in OnEnableImpl and
    /// stays at 60 if no config is found.
    /// </summary>
    public const int maxTili = 120;
    public UILabel lblYellowDiamond;    // yellow
    public UILabel lblDiamond;          // red
    public UILabel lblMoneyCoin;
    public UILabel lblTili;
    public UILabel lblEnergy;
    public UISprite spPortrait;
    public string windowName;           // 必须在 Inspector中设定
    public int maxEnergy = 60;

    List<string> needOpenPvpUIs;
    List<string> needOpenTrialUIs;

    /// <summary>
    /// Window names after which ClosePanel reopens the PVP or trial entry screen.
    /// </summary>
    public UnifyTitle()
    {
        needOpenPvpUIs = new List<string>() { "PartnerPvp" };
        needOpenTrialUIs = new List<string>()
        {
             /*竞校*/"TrialIntro_Partner","cangbaotu","TalentDungeon",
             /*竞秘*/"TrialIntro_SecretArea","LootFrame",
              /* 试炼*/ "TrialIntro",
              /* 小课 */ "ChapterExDouble"
        };
    }
    protected override void StartImpl()
    {

    }

    protected override void UpdateImpl()
    {
        try
        {
            // Nothing is written while there is no current role, so the labels keep their last
            // text.
            RoleInfo ri = LobbyClient.Instance.CurrentRole;
            if (ri != null)
            {
                if (lblYellowDiamond != null)
                {
                    lblYellowDiamond.text = ri.GoldCash.ToString();
                }
                if (lblDiamond != null)
                {
                    lblDiamond.text = ri.Gold.ToString();
                }
                if (lblMoneyCoin != null)
                {
                    lblMoneyCoin.text = ri.Money.ToString();
                }
                if (lblTili != null)
                {
                    // Shown as current/cap, for example 85/120.
                    lblTili.text = ri.CurStamina.ToString() + "/" + maxTili;
                }
                if (lblEnergy != null)
                {
                    lblEnergy.text = ri.Vitality.ToString() + "/" + maxEnergy;
                }
            }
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
            // Constant config 1 supplies VitalityMax. UpdateImpl runs after it, so the label uses
            // the new cap.
            PlayerConstantConfig pcc = PlayerConstantConfigProvider.Instance.GetPlayerConstantConfig(1);
            if (pcc != null)
            {
                maxEnergy = pcc.VitalityMax;
            }
            RoleInfo ri = LobbyClient.Instance.CurrentRole;
            if (ri != null)
            {
                UpdateImpl();
                UserInfo ui = ri.GetPlayerSelfInfo();
                if (ui != null)
                {
                    PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(ri.HeroId);
                    if (playerConfig != null && spPortrait != null)
                    {
                        spPortrait.spriteName = playerConfig.m_PortraitForCell;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }

    }

    //增加元宝
    public void OnBuyCoinClick()
    {
        UIManager.Instance.ShowWindowByName("GoldBuy");
    }

    //增加钻石
    public void OnBuyDiamondClick()
    {
        UIManager.Instance.ShowWindowByName("Recharge");
        UnityEngine.GameObject gobj = UIManager.Instance.GetWindowGoByName("Recharge");
        if (gobj != null)
        {
            gobj.GetComponent<Recharge>().OpenType(RechargeOpenType.Recharge_t);
        }
    }

    public void OnBuyEnergy()
    {
    }

    public void OnBuyStamina()
    {
        UIManager.Instance.ShowWindowByName("TiliBuy");

    }

    public void ClosePanel()
    {
        UIManager.Instance.HideWindowByName(windowName);
        // Each chapter config whose ChapterUI equals this window reopens the Corps window, once
        // per match.
        foreach (var _item in CorpsCharpterConfigProvider.Instance.CorpsCharpterConfigMgr.GetData())
        {
            CorpsCharpterConfig num = _item.Value as CorpsCharpterConfig;
            if (num.ChapterUI == windowName)
            {
                UIManager.Instance.ShowWindowByName(UIInfo.Corps);
            }
        }

        //竞技场退出时，开启cumtop UI
        if (needOpenPvpUIs.IndexOf(windowName) != -1)
        {
            DFMUtils.Instance.OpenPvp();
        }

        // Windows in needOpenTrialUIs reopen the trial screen the same way.
        if (needOpenTrialUIs.IndexOf(windowName) != -1)
        {
            DFMUtils.Instance.OpenTrial();
        }
    }

    /// <summary>
    /// Reruns OnEnableImpl so the cap, the labels and the portrait refresh without re-enabling the
    /// object.
    /// </summary>
    public void UpdateTitleInfo()
    {
        this.OnEnableImpl();
    }

    /// <summary>
    /// Shows the dictionary text for id as a screen tip centered at the origin.
    /// </summary>
    void SendScreeTipCenter(string id)
    {
        string _strScreenTip = Dict.Get(id);
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", _strScreenTip, UIScreenTipPosEnum.AlignCenter, new UnityEngine.Vector3(0, 0, 0));
    }
}
