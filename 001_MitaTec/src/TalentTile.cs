/*
 * Title bar of the talent card window, showing the current role's gold, money, fighting score,
 * level and portrait, with buttons to close the window or open the purchase windows. Currency and
 * fighting score are rewritten every frame. Level and portrait change only on enable or through
 * UpdateTitleInfo. Each refresh skips unassigned labels and logs any exception instead of letting
 * it escape.
 */
using System;
using MitaTec;
using UnityEngine;

public class TalentTile : UIBase
{
    public UISprite spPortrait;
    public UILabel lblPlayerFight;
    public UILabel lblPlayerLevel;
    public UILabel lblDiamond;
    public UILabel lblMoneyCoin;

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {        
       // Runs every frame, so currency and score changes made elsewhere appear without a call;
       // level and portrait are not touched here.
       try
       {
           RoleInfo pInforec = LobbyClient.Instance.CurrentRole;
           if (pInforec != null)
           {        
               if (lblDiamond != null)
               {
                   // lblDiamond shows the role's Gold, while lblMoneyCoin shows Money.
                   lblDiamond.text = pInforec.Gold.ToString();
               }
               if (lblMoneyCoin != null)
               {
                   lblMoneyCoin.text = pInforec.Money.ToString();
               }
               if (lblPlayerFight != null)
               {
                   lblPlayerFight.text = pInforec.FightingScore.ToString();
               }     
           }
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
            RoleInfo pInforec = LobbyClient.Instance.CurrentRole;
            if (pInforec != null)
            {
                if (lblDiamond != null)
                {
                    lblDiamond.text = pInforec.Gold.ToString();
                }
                if (lblMoneyCoin != null)
                {
                    lblMoneyCoin.text = pInforec.Money.ToString();
                }
                if (lblPlayerFight != null)
                {
                    lblPlayerFight.text = pInforec.FightingScore.ToString();
                }
                if (lblPlayerLevel != null)
                {
                    lblPlayerLevel.text = pInforec.Level.ToString();
                }
                UserInfo pInfo = pInforec.GetPlayerSelfInfo();
                // The portrait is set only when GetPlayerSelfInfo returns non-null, even though
                // the config is looked up by the role's HeroId.
                if (pInfo != null)
                {
                    PlayerConfig pPlayerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(pInforec.HeroId);
                    if (pPlayerConfig != null)
                    {
                        if (spPortrait != null)
                        {
                            spPortrait.spriteName = pPlayerConfig.m_Portrait;
                        }
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    
    public void OnHideButtonClick()
    {
        UIManager.Instance.HideWindowByName("TalentCard");
    }

    public void OnBuyCoinClick()
    {
        UIManager.Instance.ShowWindowByName("GoldBuy");
    }

    public void OnBuyDiamondClick()
    {
        UIManager.Instance.ShowWindowByName("Recharge");
        // The window is shown first, then its Recharge component is given the Recharge_t open
        // type.
        GameObject go = UIManager.Instance.GetWindowGoByName("Recharge");
        if (go != null)
        {
            Recharge temp = go.GetComponent<Recharge>();
            temp.OpenType(RechargeOpenType.Recharge_t);
        }
    }

    public void UpdateTitleInfo()
    {
        // Reuses the enable refresh, so level and portrait can be updated without toggling the
        // object.
        OnEnableImpl();
    }
}
