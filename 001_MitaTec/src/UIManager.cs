/*
 * Two NGUI windows built on UIBase. GetOneItem shows one received item's icon, localized name and
 * rank color, and its back button hides it through UIManager by window name. ItemPromotion is
 * filled by PromotionBuySetProperty from a PromotionShopItemInfo. That call remembers the
 * promotion id and first item id for Buy and UsingPlace, writes the level, attribute or bundle
 * text, price and search button, and lays out the text column. For a wearable item, or an item
 * whose first compound item is wearable, it builds a preview model that is created hidden, then
 * shown and fitted to the left frame by timed Invoke calls, and destroyed when the window is
 * disabled.
 */
using MitaTec;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 获取到一个物品界面
/// </summary>
public class GetOneItem : UIBase
{
    /// <summary>
    /// Icon root handed to DFMItemIconUtils; when it is unassigned the icon step is skipped.
    /// </summary>
    public GameObject goItem;
    public UILabel lblName;
    public void OnClickBack()
    {
        // The window is found by the string name, so it must match the name this window is
        // registered under.
        UIManager.Instance.HideWindowByName("GetOneItem");
    }

    /// <summary>
    /// Each part is optional: a null goItem or lblName skips that part, and an unknown item id
    /// leaves the label as it was.
    /// </summary>
    internal void InitData(int itemId,int itemNum,string appendName=""){
        if (goItem != null){
            // The count is only passed when it is above one; for 1 or less it passes -1, the same
            // value every other SetItemInfo call here passes.
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goItem, itemId, itemNum > 1 ? itemNum:-1);
        }
        if (lblName != null)
        {
            ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(itemId);

            if (itemCfg != null)
            {
                // appendName is added right after the localized name, with no separator.
                lblName.text = Dict.Get(itemCfg.m_ItemName) + appendName;
                // The label color is derived from the item's rank by SetColorItem.
                lblName.color = DFMItemIconUtils.Instance.SetColorItem(itemCfg.m_PropertyRank);
            }
        }
    }
}
/// <summary>
/// 道具促销
/// </summary>
public class ItemPromotion : UIBase
{
    //当前处理的道具
    private int curItemId;
    /// <summary>
    /// Promotion id sent with the buy event; it keeps its old value when PromotionBuySetProperty
    /// receives null.
    /// </summary>
    private int curPromotionId;

    /// <summary>
    /// Both default to zero and are applied as the preview model's world position and scale, so
    /// they must be set in the inspector or the model is scaled to nothing.
    /// </summary>
    public Vector3 ModelScale = Vector3.zero;
    public Vector3 ModelPosition = Vector3.zero;

    /// <summary>
    /// Preview model instance owned by this window; set in ShowModelAndFashion and destroyed in
    /// OnDisableImpl.
    /// </summary>
    private GameObject model;

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
    }

    /// <summary>
    /// 寻找途径
    /// </summary>
    public void UsingPlace()
    {
        // Uses curItemId, the first item id of the last promotion that passed the checks, or 0
        // before any.
        DFMItemIconUtils.Instance.UsingPlace(curItemId);
    }

    //关闭促销界面
    public void CloseItemProterty()
    {
        UIManager.Instance.HideWindowByName("ItemPromotion");
    }

    //购买该道具    
    public void Buy()
    {
        // The window is hidden first, so both the bag-full alert and the buy request happen after
        // it closes.
        UIManager.Instance.HideWindowByName("ItemPromotion");

        RoleInfo role_info = LobbyClient.Instance.CurrentRole;

        // A missing role does not block the purchase; only a known full bag stops it, with an
        // alert published on the gfx event bus instead.
        if (role_info != null && role_info.IsBagFull())
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("item_bag_alert", "bag", 0);
            return;
        }

        // Shows a connection hint on the UI side, then sends the purchase request with the
        // promotion id to the logic thread.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);

        MitaTec.LogicForGfxThread.PublishLogicEvent("ge_buy_promotion_item", "lobby", curPromotionId);
    }

    /// <summary>
    /// 促销购买面板设置属性
    /// </summary>
    /// <param name="psii"></param>
    public void PromotionBuySetProperty(PromotionShopItemInfo psii)
    {
        // Stored before the guard below, so Buy can still send this id even when the promotion has
        // no items or no role is loaded and nothing else on the panel is updated.
        this.curPromotionId = psii != null ? psii.Id : this.curPromotionId;

        RoleInfo _role_info = LobbyClient.Instance.CurrentRole;

        // Any of these cases leaves the rest of the panel showing whatever the previous promotion
        // wrote.
        if (psii == null || psii.ItemIds.Count < 1 || _role_info == null)
        {
            return;
        }

        // Only the first item drives the config used below; a bundle's other items are used only
        // by the bundle text and the model search.
        curItemId = psii.ItemIds[0];

        ItemConfig _itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(curItemId);

        if (_itemCfg == null)
            return;

        //物品等级
        Transform _trans = base.transform.Find("SpriteBackRight/LabelLv");
        // The level label is always reset to the same fixed text.
        if (_trans != null)
        {
            UILabel _temp = _trans.GetComponent<UILabel>();
            if (_temp != null)
                _temp.text = "Lv.0";
        }

        //礼包则去掉所包含的物品显示
        if (psii.ItemIds.Count == 1)
        {
            //物品属性
            _trans = base.transform.Find("SpriteBackRight/Container/DragThing/Property");
            // A single item shows its attribute lines built from its config.
            if (_trans != null)
            {                
                UILabel _temp = _trans.GetComponent<UILabel>();

                if (_temp != null)
                {
                    SetPropertyLabel(_itemCfg, _temp);
                }
            }
        }
        else if (psii.ItemIds.Count > 1)
        {
            
            // More than one item makes a bundle: the frame sprite is swapped and the promotion's
            // own icon is loaded by name; if the texture is not found the previous one stays.
            _trans = base.transform.Find("SpriteBackRight/TextureFrame");
            if (_trans != null)
            {
                UISprite _temp = _trans.GetComponent<UISprite>();
                if (_temp != null)
                {
                    _temp.spriteName = "SEquipFrame5";
                }
            }

            _trans = base.transform.Find("SpriteBackRight/Texture");
            if (_trans != null)
            {
                Texture _texture = GamePokeyManager.GetTextureByPicName(psii.Icon);
                UITexture _temp = _trans.GetComponent<UITexture>();
                if (_temp != null && _texture != null)
                {
                    _temp.mainTexture = _texture;
                }
            }

        }

        //物品名称
        _trans = base.transform.Find("SpriteBackRight/LabelName");
        if (_trans != null)
        {
            UILabel _temp = _trans.GetComponent<UILabel>();
            if (_temp != null)
            {
                // The name comes from the promotion, not the item config, and bundles get their
                // own color.
                _temp.text = psii.ItemName;
                if (psii.ItemIds.Count > 1)
                    _temp.color = new Color(1.0f, 0.2f, 1.0f);
            }
        }

        //物品描述
        _trans = base.transform.Find("SpriteBackRight/Container/DragThing/Bula");
        if (_trans != null)
        {
            UILabel _temp = _trans.GetComponent<UILabel>();
            if (_temp != null)
            {
                // Bundles list their contents; single items show the config description.
                if (psii.ItemIds.Count > 1)
                {
                    SetBulaLabel(psii.ItemIds, psii.ItemsNum, _temp);
                }
                else
                {
                    _temp.text = Dict.Get(_itemCfg.m_Description);
                }
            }
        }

        //物品宝石镶嵌等级
        _trans = base.transform.Find("SpriteBackRight/InlayLv");
        if (_trans != null)
        {
            UILabel _temp = _trans.gameObject.GetComponent<UILabel>();
            if (_temp != null)
            {
                // 需要等级
                if (_itemCfg.m_ShowType == (int)ItemShowType.EverRockSuit 
                    || _itemCfg.m_ShowType == (int)ItemShowType.SaintEquipment)
                {
                    // Only these two show types get the required wear level, green when the role's
                    // level reaches it and red otherwise, e.g. wear level 30 with role level 29 is
                    // red.
                    _temp.text = Dict.Format("StrDictionary_String_46", _itemCfg.m_WearLevel);

                    if (_role_info.Level >= _itemCfg.m_WearLevel)
                    {
                        _temp.color = new Color(0.0f, 0.9843137f, 0.2941176f);
                    }
                    else
                    {
                        _temp.color = Color.red;
                    }

                    // Bundles clear the text again even though the color was already set.
                    if (psii.ItemIds.Count > 1)
                    {
                        _temp.text = string.Empty;
                    }
                }
                else
                {
                    _temp.text = string.Empty;
                }
            }
        }

        //物品价格
        _trans = base.transform.Find("SpriteBuy/money");
        if (_trans != null)
        {
            UILabel _temp = _trans.gameObject.GetComponent<UILabel>();

            if (_temp != null)
            {
                // The price shown is Discount; it turns red only when it exceeds the role's total
                // gold, so equal amounts stay white, e.g. 500 with 500 gold is white.
                _temp.text = psii.Discount.ToString();

                int totalGold = _role_info.GoldTotal;

                if(psii.Discount > totalGold)
                {
                    _temp.color = Color.red;
                }
                else
                {
                    _temp.color = Color.white;
                }
            }
        }

        //寻找途径按钮                 
        _trans = base.transform.Find("SpriteSearch");
        if (_trans != null)
        {
            // The search button only appears for a single item with a positive m_UsingPlace.
            if (psii.ItemIds.Count == 1 && _itemCfg.m_UsingPlace > 0)
            {
                NGUITools.SetActive(_trans.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(_trans.gameObject, false);
            }
        }

        Transform _whichtf = base.transform.Find("SpriteBackRight");
        if (_whichtf != null)
        {
            if (psii.ItemIds.Count == 1)
            {
                // A single item gets the property-style icon on the right panel; a bundle keeps
                // the frame and texture set above.
                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Property, _whichtf.gameObject, 
                                                        psii.ItemIds[0], -1);
            }

            //调整位置
            CalculateUIPosition(_whichtf);
        }

        //如果是穿戴类型的话显示模型
        bool _tmpResult = false;
        // Checks items in order and stops at the first whose wear part is 20, 21 or 22, or whose
        // first compound item has one of those; only that item gets a model.
        int countIds = psii.ItemIds.Count;
        for (int iNum = 0; iNum < countIds; ++iNum)
        {
            ItemConfig _tmpItemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(psii.ItemIds[iNum]);
            if (_tmpItemCfg != null)
            {
                //时装或者随身女佣
                if (_tmpItemCfg.m_WearParts == 20 || _tmpItemCfg.m_WearParts == 21 || _tmpItemCfg.m_WearParts == 22)
                {
                    ShowModelAndFashion(psii.ItemIds[iNum]);
                    _tmpResult = true;
                    break;
                }
                else if (_tmpItemCfg.m_CompoundItemId != null && _tmpItemCfg.m_CompoundItemId.Count > 0)
                {
                    // Only the first compound item is checked.
                    ItemConfig _tmpItemCfg2 = MitaTec.ItemConfigProvider.Instance.GetItemConfig(_tmpItemCfg.m_CompoundItemId[0]);
                    if (_tmpItemCfg2.m_WearParts == 20 || _tmpItemCfg2.m_WearParts == 21 || _tmpItemCfg2.m_WearParts == 22)
                    {
                        ShowModelAndFashion(_tmpItemCfg.m_CompoundItemId[0]);
                        _tmpResult = true;
                        break;
                    }
                }
            }
        }

        //隐藏显示框架
        if (_tmpResult == false)
        {
            // With no model, the right panel moves to the window's center and the left frame is
            // hidden.
            _trans = base.transform.Find("SpriteBackRight");
            if (_trans != null)
            {
                _trans.localPosition = Vector3.zero;
            }


            _trans = base.transform.Find("SpriteBackLeft");
            if (_trans != null)
            {
                NGUITools.SetActive(_trans.gameObject, false);
            }
        }

    }

    /// <summary>
    /// 物品属性 
    /// </summary>
    private void SetPropertyLabel(ItemConfig tCfg, UILabel ul)
    {
        // Builds one line per attribute whose value is positive, in a fixed order, each getter
        // called once to test and once to print. Flat values are truncated to int, e.g. 120.7
        // prints as 120; rate values are multiplied by 100 and printed as floats with a percent
        // sign, e.g. 0.25 gives "+ 25%" and 0.125 gives "+ 12.5%".
        if (tCfg.m_AttrData == null || ul == null)
            return;

        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        if (tCfg.m_AttrData.GetAddHpMax(0.0f,0,1) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_85") + "+ " + (int)tCfg.m_AttrData.GetAddHpMax(0.0f,0,1) + "\n");
        }



        if (tCfg.m_AttrData.GetAddAd(0.0f,0,1) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_86") + "+ " + (int)tCfg.m_AttrData.GetAddAd(0.0f,0,1) + "\n");
        }

        if (tCfg.m_AttrData.GetAddADp(0.0f,0,1) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_87") + "+ " + (int)tCfg.m_AttrData.GetAddADp(0.0f,0,1) + "\n");
        }

        if (tCfg.m_AttrData.GetAddMDp(0.0f,0,1) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_88") + "+ " + (int)tCfg.m_AttrData.GetAddMDp(0.0f,0,1) + "\n");
        }

        if (tCfg.m_AttrData.GetAddADefenceStrike(0.0f,0) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_341") + "+ " + tCfg.m_AttrData.GetAddADefenceStrike(0.0f,0) * 100.0f + "%\n");
        }


        if (tCfg.m_AttrData.GetAddMDefenceStrike(0.0f,0) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_342") + "+ " + tCfg.m_AttrData.GetAddMDefenceStrike(0.0f,0) * 100.0f + "%\n");
        }

        if (tCfg.m_AttrData.GetAddADefenceReduce(0.0f,0) > 0.0f )
        {
            sb.Append(Dict.Get("StrDictionary_String_343") + "+ " + (int)tCfg.m_AttrData.GetAddADefenceReduce(0.0f,0) + "\n");
        }

        if (tCfg.m_AttrData.GetAddMDefenceReduce(0.0f,0) > 0.0f )
        {
            sb.Append(Dict.Get("StrDictionary_String_344") + "+ " + (int)tCfg.m_AttrData.GetAddMDefenceReduce(0.0f,0) + "\n");
        }

        if (tCfg.m_AttrData.GetAddBlockStrike(0.0f,0) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_345") + "+ " + tCfg.m_AttrData.GetAddBlockStrike(0.0f,0) * 100.0f + "%\n");
        }

        if (tCfg.m_AttrData.GetAddPvpDamage(0.0f,0) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_346") + "+ " + tCfg.m_AttrData.GetAddPvpDamage(0.0f,0) * 100.0f + "%\n");
        }

        if (tCfg.m_AttrData.GetAddPvpHp(0.0f,0) > 0.0f)
        {
            sb.Append(Dict.Get("StrDictionary_String_347") + "+ " + tCfg.m_AttrData.GetAddPvpHp(0.0f,0) * 100.0f + "%\n");
        }

        if (sb.Length > 0)
        {
            // Drops the trailing newline of the last line; when no attribute qualified the label
            // becomes empty.
            sb.Remove(sb.Length - 1, 1);
        }
        ul.text = sb.ToString();
    }

    /// <summary>
    /// 礼包的内容显示
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="idnum"></param>
    /// <param name="ul"></param>
    private void SetBulaLabel(List<int> ids, List<int> idnum, UILabel ul)
    {
        // The two lists are matched by index, so both must be non-empty and of equal length;
        // otherwise the label is left as it was.
        if (ids == null || ids.Count <= 0 || idnum == null || idnum.Count <= 0
            || ids.Count != idnum.Count || ul == null)
            return;

        // A header line comes first, then one line per item; ids with no config are skipped.
        System.Text.StringBuilder sb = new System.Text.StringBuilder(Dict.Get("StrDictionary_String_517")+"\n");

        int count = ids.Count;
        for (int iid = 0; iid < count; ++iid)
        {
            ItemConfig _itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(ids[iid]);
            if (_itemCfg != null)
            {
                // Each line opens with an NGUI color tag chosen by rank, with unknown ranks using
                // the same tag as grey, and ends with "[-]", which closes that color.
                switch (_itemCfg.m_PropertyRank)
                {
                    case (int)ItemRank.RankGrey:
                        sb.Append("[ffffff]");
                        break;
                    case (int)ItemRank.RankGreen:
                        sb.Append("[00fb4a]");
                        break;
                    case (int)ItemRank.RankBlue:
                        sb.Append("[41c0ff]");
                        break;
                    case (int)ItemRank.RankPurple:
                        sb.Append("[ab2eff]");
                        break;
                    case (int)ItemRank.RankPink:
                        sb.Append("[ff33ff]");
                        break;
                    case (int)ItemRank.RankOrange:
                        sb.Append("[ffa300]");
                        break;
                    case (int)ItemRank.RankYello:
                        sb.Append("[fcff24]");
                        break;
                    default:
                        sb.Append("[ffffff]");
                        break;
                }

                if (_itemCfg.m_WearParts == 20 || _itemCfg.m_WearParts == 21 || _itemCfg.m_WearParts == 22)
                {
                    // Wear parts 20 to 22 do not show a multiplier: a count of 10000 or more uses
                    // one fixed dictionary string and smaller counts are formatted into another;
                    // other items print "X" plus the count, e.g. "X3".
                    if (idnum[iid] >= 10000)
                    {
                        sb.Append(Dict.Get(_itemCfg.m_ItemName) + "   " + Dict.Get("StrDictionary_String_974") + "[-]\n");
                    }
                    else
                    {
                        sb.Append(Dict.Get(_itemCfg.m_ItemName) + "   " +
                            Dict.Format("StrDictionary_String_979", idnum[iid]) + "[-]\n");
                    }
                }
                else
                {
                    sb.Append(Dict.Get(_itemCfg.m_ItemName) + "   " + "X" + idnum[iid] + "[-]\n");
                }

            }
        }

        ul.text = sb.ToString();
    }

    /// <summary>
    /// 根据内容多少计算UI的位置
    /// </summary>
    private void CalculateUIPosition(Transform whichtf)
    {
        // Stacks the text blocks of the scrollable container downward: the container's y is reset
        // to 0, then each block found is placed at a running position that drops by that block's
        // label height.
        if (whichtf == null)
            return;

        Transform _tmpTrans = whichtf.Find("Container/DragThing");
        Vector3 _tmpVec3;
        //首先把中心的UI调到原始位置
        if (_tmpTrans != null)
        {
            _tmpVec3 = _tmpTrans.localPosition;
            _tmpTrans.localPosition = new Vector3(_tmpVec3.x, 0, _tmpVec3.z);
        }


        //确定第一块UILabel
        _tmpTrans = whichtf.Find("Container/DragThing");
        Transform _tmp1 = _tmpTrans;
        Vector3 _firstUIVec3 = new Vector3();
        if (_tmp1 != null)
        {
            //属性
            _tmpTrans = _tmp1.Find("Property");
            if (_tmpTrans != null)
            {
                _firstUIVec3 = _tmpTrans.localPosition;
                UILabel _tmpUILable = _tmpTrans.gameObject.GetComponent<UILabel>();
                if (_tmpUILable != null)
                {
                    // The running position starts below Property by its height, raised by 20, e.g.
                    // Property at y -10 with height 60 gives -50; without Property it starts at
                    // the zero vector.
                    _firstUIVec3 = new Vector3(_firstUIVec3.x, _firstUIVec3.y - _tmpUILable.localSize.y + 20, 0);
                }
            }

            //天赋卡片属性
            _tmpTrans = _tmp1.Find("TalentCardInfo");
            if (_tmpTrans != null)
            {
                // TalentCardInfo and StarRock each take the running position and then push it down
                // by their own height.
                _tmpTrans.localPosition = _firstUIVec3;
                UILabel _tmpUILable = _tmpTrans.gameObject.GetComponent<UILabel>();
                if (_tmpUILable != null)
                {
                    _firstUIVec3 = new Vector3(_firstUIVec3.x, _firstUIVec3.y - _tmpUILable.localSize.y, 0);
                }
            }

            //星力药剂属性
            _tmpTrans = _tmp1.Find("StarRock");
            if (_tmpTrans != null)
            {
                _tmpTrans.localPosition = _firstUIVec3;
                UILabel _tmpUILable = _tmpTrans.gameObject.GetComponent<UILabel>();
                if (_tmpUILable != null)
                {
                    _firstUIVec3 = new Vector3(_firstUIVec3.x, _firstUIVec3.y - _tmpUILable.localSize.y, 0);
                }
            }

            //描述
            _tmpTrans = _tmp1.Find("Bula");
            if (_tmpTrans != null)
            {
                // Bula is placed last, so its height is not needed.
                _tmpTrans.localPosition = _firstUIVec3;
                UILabel _tmpUILable = _tmpTrans.gameObject.GetComponent<UILabel>();
                if (_tmpUILable != null)
                {
                }
            }

        }

    }

    #region 时装模型以及框架显示
    /// <summary>
    /// 显示时装模型
    /// </summary>
    /// <param name="itemid"></param>
    public void ShowModelAndFashion(int itemid)
    {
        // Needs both an item config and a UI main camera; otherwise nothing is created.
        ItemConfig _itemCfg = ItemConfigProvider.Instance.GetItemConfig(itemid);

        Vector3 firstModelVec3 = Vector3.zero;
        if (_itemCfg != null && UICamera.mainCamera != null)
        {
            //显示模型
            model = CreateShowModel(_itemCfg);
            if (model != null)
            {
                // Position and scale come from the inspector fields, and the model is turned 180
                // degrees about the y axis.
                model.transform.position = ModelPosition;
                model.transform.localScale = ModelScale;
                model.transform.rotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
                // Every transform found under the model gets the "Player" layer.
                SetLayer(model, LayerMask.NameToLayer("Player"));

                Transform _trans = base.transform.Find("SpriteBackLeft");
                if (_trans != null)
                {
                    // The left frame's spin component is pointed at the new model so dragging
                    // rotates it.
                    SpinWithMouse _temp = _trans.GetComponent<SpinWithMouse>();
                    if (_temp != null)
                        _temp.target = model.transform;
                }

                // Created hidden; after 0.15 s SetModelActive shows it, the frame fit repeats
                // every 0.05 s from the same moment, and CancelCalculate stops those repeats at 2
                // s, so the camera rect is recomputed for about 1.85 s.
                model.SetActive(false);
                base.Invoke("SetModelActive", 0.15f);
                base.InvokeRepeating("SetModelPpsitionAndFrame", 0.15f, 0.05f);
                //进行相机位置计算以及框架缩放计算
                base.Invoke("CancelCalculate", 2.0f);
            }
        }
    }

    void SetModelActive()
    {
        if (model != null)
        {
            model.SetActive(true);
        }
        // Fits the camera once as soon as the model appears, before the repeating calls.
        SetModelPpsitionAndFrame();
    }

    void SetModelPpsitionAndFrame()
    {
        //获取相框的矩形
        Transform trans = base.transform.Find("Camera");
        // Fits the child Camera's viewport to the left frame using the sizes of its NoUse, Left,
        // Top and Bottom widgets, all relative to NoUse; any missing node or widget leaves the
        // rect unchanged.
        if (trans != null)
        {
            Camera cam = trans.GetComponent<Camera>();
            if (cam != null)
            {
                Transform _framTrans = base.transform.Find("SpriteBackLeft");
                if (_framTrans != null)
                {
                    UISprite _uiSprite = _framTrans.GetComponent<UISprite>();

                    if (_uiSprite != null)
                    {
                        //获取相框子节点：底层节点、左右节点、上下节点
                        Transform _noUse = _framTrans.Find("NoUse");
                        Transform _left = _framTrans.Find("Left");
                        Transform _top = _framTrans.Find("Top");
                        Transform _bottom = _framTrans.Find("Bottom");


                        if (_noUse != null && _left != null && _top != null && _bottom != null)
                        {
                            UIWidget _noUse1 = _noUse.GetComponent<UIWidget>();
                            UIWidget _left1 = _left.GetComponent<UIWidget>();
                            UIWidget _top1 = _top.GetComponent<UIWidget>();
                            UIWidget _bottom1 = _bottom.GetComponent<UIWidget>();

							if (_noUse1 != null && _left1 != null && _top1 != null && _bottom1 != null)
							{								
								// Each rate is a widget size minus a fixed offset, divided by the
								// NoUse size, giving a normalized viewport value, e.g. Left width
								// 294 with NoUse width 800 gives x = 0.25.
								float _left_rate = (float)(_left1.width-94) / (float)(_noUse1.width);

								float _width_rate = (float)(_uiSprite.width-12) / (float)(_noUse1.width);

								float _top_rate = (float)(_top1.height-100) / (float)(_noUse1.height);
								
								float _bottom_rate = (float)(_bottom1.height-100) / (float)(_noUse1.height);


								// The height is what remains after the bottom and top rates, e.g.
								// bottom 0.1 and top 0.2 give 0.7.
								cam.rect = new Rect(_left_rate, _bottom_rate, _width_rate, 1.0f - _bottom_rate - _top_rate);
							}
                        }
                    }
                }
            }
        }
    }

    void CancelCalculate()
    {
        // Stops the repeating fit started in ShowModelAndFashion.
        base.CancelInvoke("SetModelPpsitionAndFrame");
    }


    GameObject CreateShowModel(ItemConfig ic)
    {

        // Returns null without a role, without a model path for the role's hero, or for any wear
        // part other than 20, 21 or 22.
        RoleInfo _tmpRoleInfo = LobbyClient.Instance.CurrentRole;

        if (_tmpRoleInfo == null)
            return null;

        PlayerConfig _tmpPlayerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(_tmpRoleInfo.HeroId);

        if (_tmpPlayerConfig == null || string.IsNullOrEmpty(_tmpPlayerConfig.m_Model))
            return null;


        if (ic != null)
        {
            //时装
            if (ic.m_WearParts == 20)
            {
                // Wear part 20 clones the role's own hero model. m_Model and m_WearNodeAndName are
                // '|' lists, each node entry is split on '@', and only the first model path is
                // attached, under the node named by the first entry.
                GameObject _retobj = ResourceSystem.NewObject(_tmpPlayerConfig.m_Model) as GameObject;

                if (_retobj != null)
                {
                    string[] _tmpModelArray = ic.m_Model.Split('|');
                    string[] _tmpWearNodeArray = ic.m_WearNodeAndName.Split('|');
                    int countModel = _tmpModelArray.Length;
                    int countWear = _tmpWearNodeArray.Length;

                    if (countModel > 0 && countWear > 0)
                    {
                        //暂时只处理一个的情况
                        string[] tmpArrayStr = _tmpWearNodeArray[0].Split('@');

                        if (tmpArrayStr.Length > 0)
                        {
                            Transform _modelNode = GetChildNodeByName(_retobj, tmpArrayStr[0]);

                            if (_modelNode != null)
                            {
                                GameObject _tmpModelObj = ResourceSystem.NewObject(_tmpModelArray[0]) as GameObject;

                                if (_tmpModelObj != null)
                                {
                                    linkParentAndChild(_modelNode, _tmpModelObj.transform);
                                }
                            }
                        }
                    }
                }

                // The hero model is returned even when no part could be attached.
                return _retobj;
            }
            else if (ic.m_WearParts == 21) //随身女佣
            {
                // Wear part 21 does not use the role's hero; it loads the player config named by
                // the item's profession and pairs each model path with the node entry at the same
                // index, skipping models that have no entry.
                _tmpPlayerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(ic.m_Profession);
                if (_tmpPlayerConfig != null)
                {
                    GameObject _retobj = ResourceSystem.NewObject(_tmpPlayerConfig.m_Model) as GameObject;

                    if (_retobj != null)
                    {
                        string[] _tmpModelArray = ic.m_Model.Split('|');
                        string[] _tmpWearNodeArray = ic.m_WearNodeAndName.Split('|');
                        int countModel = _tmpModelArray.Length;
                        int countWear = _tmpWearNodeArray.Length;

                        for (int iModel = 0; iModel < countModel; ++iModel)
                        {
                            if (countWear > iModel)
                            {
                                string[] tmpArrayStr = _tmpWearNodeArray[iModel].Split('@');

                                if (tmpArrayStr.Length > 0)
                                {
                                    Transform _modelNode = GetChildNodeByName(_retobj, tmpArrayStr[0]);

                                    if (_modelNode != null)
                                    {
                                        GameObject _tmpModelObj = ResourceSystem.NewObject(_tmpModelArray[iModel]) as GameObject;

                                        if (_tmpModelObj != null)
                                        {
                                            // With an entry "a@b", the model goes under node a,
                                            // node b is hidden, and the new object is renamed b.
                                            linkParentAndChild(_modelNode, _tmpModelObj.transform);
                                            //去掉第二个换的特效
                                            if (tmpArrayStr.Length > 1)
                                            {
                                                _modelNode = GetChildNodeByName(_retobj, tmpArrayStr[1]);
                                                if (_modelNode != null)
                                                {
                                                    _modelNode.gameObject.SetActive(false);
                                                }

                                                _tmpModelObj.transform.name = tmpArrayStr[1];
                                            }
                                        }
                                    }
                                    else if (tmpArrayStr.Length > 1)
                                    {
                                        // If the first node is missing, the model is placed under
                                        // the second node's parent as its sibling and takes its
                                        // name; linkParentAndChild hides that parent's existing
                                        // children, including the second node.
                                        _modelNode = GetChildNodeByName(_retobj, tmpArrayStr[1]);

                                        if (_modelNode != null)
                                        {
                                            GameObject _tmpModelObj = ResourceSystem.NewObject(_tmpModelArray[iModel]) as GameObject;

                                            if (_tmpModelObj != null)
                                            {
                                                linkParentAndChild(_modelNode.parent, _tmpModelObj.transform);
                                                _tmpModelObj.transform.name = tmpArrayStr[1];
                                            }

                                        }
                                    }



                                }
                            }
                        }
                    }
                    return _retobj;
                }
            }
            else if (ic.m_WearParts == 22) //气泡
            {
                // Wear part 22 loads the item's own model with no character.
                return ResourceSystem.NewObject(ic.m_Model) as GameObject;
            }
        }


        return null;
    }

    protected override void OnDisableImpl()
    {
        // Destroying the model on disable means the next call to ShowModelAndFashion creates a
        // fresh one.
        if (model != null)
        {
            Destroy(model);
            model = null;
        }
    }

    Transform GetChildNodeByName(GameObject gameobj, string name)
    {
        // Searches the whole hierarchy, root included, and returns the first transform whose name
        // matches exactly; null for a null object, an empty name or no match.
        if (gameobj == null || string.IsNullOrEmpty(name))
        {
            return null;
        }

        Transform[] _tmpTransArray = gameobj.transform.GetComponentsInChildren<Transform>();

        for (int iNum = 0; iNum < _tmpTransArray.Length; ++iNum)
        {
            if (_tmpTransArray[iNum].name == name)
            {
                return _tmpTransArray[iNum];
            }
        }

        return null;
    }



    void linkParentAndChild(Transform tfparent, Transform tfchild)
    {
        // Makes tfchild the only visible child: every existing child of tfparent is deactivated
        // first, then tfchild is parented with zero local position and rotation and unit scale,
        // given the parent's layer across its hierarchy, and activated.
        if (tfparent != null && tfchild != null)
        {
            int tfnum = tfparent.childCount;

            for (int iNum = 0; iNum < tfnum; ++iNum)
            {
                if (tfparent.GetChild(iNum) != null)
                {
                    tfparent.GetChild(iNum).gameObject.SetActive(false);
                }
            }

            tfchild.parent = tfparent;
            tfchild.localPosition = Vector3.zero;
            tfchild.localRotation = Quaternion.identity;
            tfchild.localScale = Vector3.one;

            tfchild.gameObject.layer = tfparent.gameObject.layer;
            Transform[] logicTransforms = tfchild.GetComponentsInChildren<Transform>();
            for (int i = 0; i < logicTransforms.Length; ++i)
            {
                if (null != logicTransforms[i])
                {
                    logicTransforms[i].gameObject.layer = tfchild.gameObject.layer;
                }
            }
            NGUITools.SetActive(tfchild.gameObject, true);
        }
    }

    void SetLayer(GameObject go, int layer)
    {
        // Applies one layer to the object and every transform returned under it.
        if (go == null)
        {
            return;
        }

        Transform[] gameObjectTransforms = go.GetComponentsInChildren<Transform>();
        int number = gameObjectTransforms.Length;

        for (int i = 0; i < number; ++i)
        {
            gameObjectTransforms[i].gameObject.layer = layer;
        }
    }
    #endregion

}
