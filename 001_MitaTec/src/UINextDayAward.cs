/*
 * Presents the next-day reward window: a speaker portrait and dialogue, then the reward item as a
 * 3D model or an icon that flies to the main city's Entrance-NextDay button. StartImpl reads the
 * current role's reward config and calls FinishOpen, which builds the item and enables clicks
 * after 2 seconds. OnClickOpen hides the background and runs PlayFly. If the button is found, the
 * fly tween schedules OnShowIcon; that hides the item and, 0.5 s later, OnPlayFinish closes the
 * window, publishes ge_show_nextdayaward_icon and presses the entrance button.
 */
using System;
using UnityEngine;
using MitaTec;

public class UINextDayAward : UIBase
{
    public GameObject goItemSprite;
    public GameObject goItemModel;
    public UISprite spBg;
    public UISprite spHead;
    public UILabel lblTalk;

    public GameObject goModelContanier;
    public UIViewport cameraViewPort;

    public TweenPosition tweenPos;

    public GameObject goFirstNextDayIcon;

    public UIPlaySound soundFirst;

    MorrowRewardInfo info;
    int clickTime = 0;
    /// <summary>
    /// The object that flies: goItemModel for 3D rewards, goItemSprite for icons; set in
    /// FinishOpen.
    /// </summary>
    GameObject tempItem;
    /// <summary>
    /// Stays false until ClickControl runs 2 seconds after FinishOpen, and is cleared on the first
    /// click so the fly runs only once.
    /// </summary>
    bool canClick = false;

    int heroId;
    protected override void UpdateImpl()
    {
        // Runs every frame: if the viewport object has left the UIViewModel layer, ChangeGoLayer
        // is called to put it back.
        if (cameraViewPort != null)
        {
            if (cameraViewPort.gameObject.layer != LayerMask.NameToLayer("UIViewModel"))
            {
                DFMUtils.Instance.ChangeGoLayer(cameraViewPort.transform, LayerMask.NameToLayer("UIViewModel"));
            }
        }
    }

    protected override void StartImpl()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        
        if (roleInfo != null)
        {
            heroId = roleInfo.HeroId;
            info = roleInfo.MorrowRewardInfo;
            MorrowRewardConfig mrConfig = MorrowRewardConfigProvider.Instance.GetMorrowRewardConfig(info.ActiveRewardId);
            if (mrConfig != null)
            {
                // BornGet enables the soundFirst player here and, later in OnShowIcon, spawns the
                // first-day icon.
                if (mrConfig.BornGet)
                {
                    if (soundFirst != null)
                    {
                        soundFirst.enabled = true;
                    }
                }
                if (spHead != null)
                {
                    GameObject goAtlas = ResourceSystem.GetSharedResource(mrConfig.HeadAtlas) as GameObject;
                    if (goAtlas != null)
                    {
                        spHead.atlas = goAtlas.GetComponent<UIAtlas>();
                        spHead.spriteName = mrConfig.HeadName;
                        
                    }
                }
                if (lblTalk != null)
                {
                    // In the dictionary text, the word player is replaced by the nickname and the
                    // literal text [\n] by a real newline.
                    string tempStr = Dict.Get(mrConfig.Dialog).Replace("player", roleInfo.Nickname);
                    lblTalk.text = tempStr.Replace(@"[\n]", "\n");
                }

                // The model position needs at least three values, used as x, y and z.
                if (tweenPos != null && mrConfig.m_ModelPos.Count >= 3)
                {
                    tweenPos.transform.localPosition = new Vector3(mrConfig.m_ModelPos[0], mrConfig.m_ModelPos[1], mrConfig.m_ModelPos[2]);
                }
                
            }
        }
        // Called even without a role; FinishOpen then does nothing because info is still null.
        FinishOpen();
    }

    public void OnClickOpen()
    {
        if (canClick)
        {
            canClick = false;
            NGUITools.SetActive(spBg.gameObject, false);
            PlayFly();
        }
    }

    void ClickControl()
    {
        canClick = true;
    }

    void FinishOpen()
    {
        if (info != null)
        {
            // Clicks become possible 2 seconds after opening, for either kind of reward.
            Invoke("ClickControl", 2f);
            int itemId = 0;
            MorrowRewardConfig mrConfig = MorrowRewardConfigProvider.Instance.GetMorrowRewardConfig(info.ActiveRewardId);
            if (mrConfig != null)
            {
                // Only the first item listed for the hero is shown.
                itemId = mrConfig.GetItemIdListByHeroId(heroId)[0];
                ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
                if (itemConfig != null)
                {
                    string itemmodel = itemConfig.m_Model;
                    // A non-empty model path selects the 3D branch; otherwise the item is drawn as
                    // a 2D icon.
                    if (!String.IsNullOrEmpty(itemmodel))//3D模型
                    {
                        if (cameraViewPort != null)
                        {
                            cameraViewPort.sourceCamera = UICamera.mainCamera;
                        }
                        if (goModelContanier != null)
                        {
                            GameObject model = ResourceSystem.GetSharedResource(itemmodel) as GameObject;
                            model = NGUITools.AddChild(goModelContanier, model);
                            if (model != null)
                            {
                                NGUITools.SetActive(model, true);
                            }

                            DFMUtils.Instance.ChangeGoLayer(goModelContanier.transform,
                            LayerMask.NameToLayer("UIViewModel"));
                        }
                        // In the 3D case goItemModel, not the spawned model, is the object that
                        // flies.
                        tempItem = goItemModel;
                    }
                    else//2D图片
                    {
                        NGUITools.SetActive(goItemSprite, true);
                        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goItemSprite, itemId, -1);
                        tempItem = goItemSprite;
                    }
                }
            }
        }
    }

    void PlayFly()
    {
        GameObject goNextDayBtn = GetMainCityBtnsGo("Entrance-NextDay");
        if (goNextDayBtn != null)
        {
            TweenTransform tweenTrans = tempItem.GetComponent<TweenTransform>();
            tweenTrans.from = tempItem.transform;
            tweenTrans.to = goNextDayBtn.transform;
            tweenTrans.enabled = true;
            tweenTrans.PlayForward();
            // OnShowIcon fires 0.5 s before the tween ends: with a 1.5 s duration it runs after 1
            // s.
            Invoke("OnShowIcon", tweenTrans.duration - 0.5f);
        }
        // The portrait tween moves 5 units along z from where it currently is.
        if (tweenPos != null)
        {
            Vector3 tempPos = tweenPos.transform.localPosition;
            tweenPos.from = tempPos;
            tweenPos.to = new Vector3(tempPos.x, tempPos.y, tempPos.z + 5f);
            tweenPos.enabled = true;
        }
    }

    void OnShowIcon()
    {
        if (tempItem != null)
        {
            GameObject goNextDayBtn = GetMainCityBtnsGo("Entrance-NextDay");
            if (goNextDayBtn != null)
            {
                TweenTransform tweenTrans = tempItem.GetComponent<TweenTransform>();
                tweenTrans.from = tempItem.transform;
            }
            NGUITools.SetActive(tempItem, false);
        }
        if (info != null)
        {
            MorrowRewardConfig mrConfig = MorrowRewardConfigProvider.Instance.GetMorrowRewardConfig(info.ActiveRewardId);
            if (mrConfig != null)
            {
                if (mrConfig.BornGet)
                {
                    if (goFirstNextDayIcon != null)
                    {
                        // The first-day icon is created as a child of the current UI camera.
                        NGUITools.AddChild(UICamera.currentCamera.gameObject, goFirstNextDayIcon);
                    }
                }
            }
        }
        // The window closes 0.5 s after this step.
        Invoke("OnPlayFinish", 0.5f);
    }

    void OnPlayFinish()
    {
        UIManager.Instance.HideWindowByName("NextDayAward");
        LogicForGfxThread.EventForGfx.Publish("ge_show_nextdayaward_icon", "morrow", true);
        GameObject windowGo = UIManager.Instance.GetWindowGoByName("MainCityUI");
        if (windowGo != null)
        {
            UIEntrancePanel panel = windowGo.GetComponent<UIEntrancePanel>();
            // A new GameObject with the button's name is passed so that the panel handles it as a
            // click on the next-day entrance.
            GameObject go = new GameObject();
            go.name = "Entrance-NextDay";
            panel.OnButtonClick(go);
        }
    }

    GameObject GetMainCityBtnsGo(string go_name)
    {
        GameObject windowGo = UIManager.Instance.GetWindowGoByName("MainCityUI");
        // Looks the button up by name in the main city's entrance panel and returns null if the
        // panel has no such button.
        if (windowGo.GetComponent<UIEntrancePanel>().GetBtnGameObject(go_name) == null)
        {
            return null;
        }
        return windowGo.GetComponent<UIEntrancePanel>().GetBtnGameObject(go_name).gameObject;
    }
}
