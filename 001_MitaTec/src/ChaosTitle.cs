/*
 * Shows the current role's resources in a title bar and opens purchase windows. OnEnableImpl fills
 * score, level, the two currency labels and the portrait once from LobbyClient's CurrentRole.
 * UpdateImpl pushes money, gold, stamina and vitality through UpdateProperty every frame, so those
 * stay current, but score, level and portrait change only when the object is enabled again. Every
 * widget field is optional: each write is skipped when its widget is null, and each lifecycle
 * method logs exceptions instead of rethrowing them.
 */
using MitaTec;
using MitaTec.Network;

public class ChaosTitle : UIBase
{
    /// <summary>
    /// /un#_label#积分
    /// </summary>
    public UILabel lblScore;

    /// <summary>
    /// /un#_label#体力
    /// </summary>
    public UILabel lblStamina;

    /// <summary>
    /// /un#_label#活力
    /// </summary>
    public UILabel lblVitality;

    /// <summary>
    /// /un#_label#玩家等级
    /// </summary>
    public UILabel lblPlayerLevel;

    /// <summary>
    /// /un#_label#金币
    /// </summary>
    public UILabel lblMoney;

    /// <summary>
    /// /un#_label#钻石
    /// </summary>
    public UILabel lblDiamond;

    /// <summary>
    /// /un#_sprite#玩家头像
    /// </summary>
    public UISprite spPortrait;

    /// <summary>
    /// /un#_progressbar#体力条
    /// </summary>
    public UIProgressBar staminaBar;

    /// <summary>
    /// /un#_progressbar#活力条
    /// </summary>
    public UIProgressBar vitalityBar;

    protected override void AwakeImpl()
    {
        try
        {

            

        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            // With no current role nothing is written, and the labels keep their previous text.
            RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            if (null != roleInfo)
            {
                if (null != lblScore)
                {
                    lblScore.text = roleInfo.FightingScore.ToString();
                }
                if (null != lblDiamond)
                {
                    // lblDiamond is fed from Gold, the same pairing UpdateProperty uses, so both
                    // paths write the same value.
                    lblDiamond.text = roleInfo.Gold.ToString();
                }
                if (null != lblMoney)
                {
                    lblMoney.text = roleInfo.Money.ToString();
                }
                if (null != lblPlayerLevel)
                {
                    lblPlayerLevel.text = roleInfo.Level.ToString();
                }
                // The self info is only checked for null. The portrait comes from the hero config
                // keyed by roleInfo.HeroId, so it stays unchanged when either lookup returns null.
                UserInfo userInfo = roleInfo.GetPlayerSelfInfo();
                if (null != userInfo)
                {
                    PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
                    if (null != playerConfig)
                    {
                        if (null != spPortrait)
                        {
                            spPortrait.spriteName = playerConfig.m_Portrait;
                        }
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    
    protected override void UpdateImpl()
    {
        try
        {
            RoleInfo info = MitaTec.LobbyClient.Instance.CurrentRole;
            if (null != info)
            {
                // Runs each frame, so the money and gold written in OnEnableImpl are rewritten
                // here from the same fields on the next update.
                UpdateProperty(info.Money, info.Gold, info.CurStamina, info.StaminaMax, info.Vitality, info.VitalityMax);
            }
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {

        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// /un
    /// </summary>
    public void OnReturnBtnClick()
    {
        // Hides the window named ChaosTerritory through UIManager rather than deactivating this
        // object.
        UIManager.Instance.HideWindowByName("ChaosTerritory");
    }

    /// <summary>
    /// 属性更新
    /// </summary>
    public void UpdateProperty(int money, int gold, int curStamina, int maxStamina, int curVitality, int maxVitality)
    {
        try
        {
            // Each bar sits under its label's null check, so a missing label also leaves its bar
            // untouched. Fill is current over max as floats: 30 of 120 gives 0.25. A max of 0
            // yields infinity or NaN from float division rather than an exception.
            if (null != lblStamina)
            {
                lblStamina.text = curStamina + "/" + maxStamina;
                if (null != staminaBar)
                {
                    staminaBar.value = (float)curStamina / (float)maxStamina;
                }
            }
            if (null != lblVitality)
            {
                lblVitality.text = curVitality + "/" + maxVitality;
                if (null != vitalityBar)
                {
                    vitalityBar.value = (float)curVitality / (float)maxVitality;
                }
            }
            if (null != lblDiamond)
            {
                lblDiamond.text = gold.ToString();
            }
            if (null != lblMoney)
            {
                lblMoney.text = money.ToString();
            }
        }
        catch (System.Exception ex)
        {
            // Unlike the lifecycle methods, failures here go to LogicLog with an [Error] prefix.
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 充值
    /// </summary>
    public void OnBuyCoinClick()
    {
        UIManager.Instance.ShowWindowByName("GoldBuy");
    }

    /// <summary>
    /// 体力
    /// </summary>
    public void OnBuyStamina()
    {
        UIManager.Instance.ShowWindowByName("TiliBuy");
    }

    /// <summary>
    /// 充值
    /// </summary>
    public void OnBuyDiamondClick()
    {
        UIManager.Instance.ShowWindowByName("Recharge");
        // The window object is looked up only after ShowWindowByName, and OpenType is called on
        // its Recharge component only when that lookup returns an object.
        UnityEngine.GameObject go = UIManager.Instance.GetWindowGoByName("Recharge");
        if (null != go)
        {
            go.GetComponent<Recharge>().OpenType(RechargeOpenType.Recharge_t);
        }
    }
}
