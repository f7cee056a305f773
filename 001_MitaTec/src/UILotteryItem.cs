/*
 * Shows one lottery box card: its title, icon and backgrounds from the rule config, how many free
 * draws are left or when the next one comes, and the prices for one draw and ten draws. Callers
 * set the rule type with SetType and the server data with SetLotteryData, then call InitInfo,
 * which returns early without both. Every second UpdateImpl runs TickLogic, which rewrites the
 * countdown while a free draw is cooling down and otherwise calls InitInfo once. The buy buttons
 * send a draw request to the lobby, and the preview button opens UILotteryPreview for the same
 * type.
 */
using System;
using UnityEngine;
using MitaTec;

public class UILotteryItem : UIBase {
  #region  外部变量

  //预览按钮的图片类型
  const string c_PreviewBtnGoldImg = "equip01";
  const string c_PreviewBtnDiamondImg = "equip02";
  const string c_PreviewBtnVipImg = "equip03";

  //描述初始时的Y轴位置
  const int c_des_begin_pos = -25;
  const int c_button_begin_pos = 0;
  const int c_cost_begin_pos = 0;
  const string c_gold_icon = "jin-bi-tu-biao";
  const string c_diamond_icon = "bao-shi-tu-biao";


  //本物体
  public GameObject goMyself;
  /////////奖励
  //奖励物品
  public GameObject goAwardIcon;
  //标题
  public UILabel lblBoxTitle;
  //状态描述
  public UILabel lblStatusDes;
  //奖励描述
  public UILabel lblRewardsDes;
  /////////命令菜单
  public GameObject goStatus;
  //单抽消费图标
  public UISprite spOneCost;
  //单抽消费Label
  public UILabel lblOneCost;
  //十连抽消费图标
  public UISprite spTenCost;
  //十连抽消费Label
  public UILabel lblTenCost;
  //抽一次按钮的文字描述
  public UILabel lblOneBuyButton;
  //10连抽按钮的文本描述
  public UILabel lblTenBuyButton;
  //感叹号
  public GameObject pointing;
  //整个游戏对象
  public GameObject goBg;
  //预览按钮图片
  public UISprite spPreviewButtomImg;

  #endregion

  #region  内部变量
  /// <summary>
  /// Rule config id, also cast to the network RewardType when buying. A value of 0 or below blocks
  /// both buying and ticking.
  /// </summary>
  private int lotterytype = 0;
  private LotteryData lotterydata = null;
  //需要刷新UI的标记
  bool isupdateui = false;
  //tick时间
  DateTime lotterytime = DateTime.Now;
  //逻辑刷新的间隔是1秒
  float lastticklogictime = 1.0f;
  #endregion

  protected override void StartImpl() {
    try {
    }
    catch (Exception ex) {
      LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
    }
  }
  protected override void AwakeImpl() { }
  protected override void UpdateImpl() {
    // The overshoot carries into the next interval, so ticks stay one second apart on average; for
    // example, reaching -0.05 sets the next wait to 0.95 s.
    lastticklogictime -= Time.deltaTime;
    if (lastticklogictime <= 0.0f) {
      TickLogic();
      lastticklogictime = 1.0f - System.Math.Abs(lastticklogictime);
    }
  }

  public int GetLotteryType()
  {
    return lotterytype;
  }
  public void SetType(int type)
  {
    lotterytype = type;
  }
  public void SetLotteryPreviewButtomImage(int type)
  {
      // Any type other than 1, 2 or 3 leaves the sprite as it was.
      switch (type)
      {
          case 1:     //金币
              NGUIUtils.SetSpriteName(spPreviewButtomImg, c_PreviewBtnGoldImg);
              break;
          case 2:     //钻石
              NGUIUtils.SetSpriteName(spPreviewButtomImg, c_PreviewBtnDiamondImg);
              break;
          case 3:     //VIP
              NGUIUtils.SetSpriteName(spPreviewButtomImg, c_PreviewBtnVipImg);
              break;
      }
  }

  public void SetLotteryData(LotteryData data) {
    lotterydata = data;
    // Records when the data arrived. SurplusTime counts down from this moment, not from
    // LastDrawTime.
    lotterytime = DateTime.Now;
  }
  public void InitInfo() {
    // Both the rule config and the data must be present; if either is missing, every widget is
    // left unchanged.
    LotteryRuleConfig cfg = LotteryRuleConfigProvider.Instance.GetLotteryRuleConfig(lotterytype);
    if (null == cfg || null == lotterydata) {
      return;
    }
    //title
    if (null != lblBoxTitle) {
      lblBoxTitle.text = Dict.Get(cfg.Describe);
    }
    //icon
    if (null != goAwardIcon)
    {
      ItemConfig itemcfg = ItemConfigProvider.Instance.GetItemConfig(cfg.ItemIndex);
      if (null != itemcfg)
      {
        Transform trans_texture = goAwardIcon.transform.FindChild("Texture");
        if (null != trans_texture)
        {
          UITexture texture = trans_texture.GetComponent<UITexture>();
          if (texture != null)
          {
            Texture t = ResourceSystem.GetSharedResource(itemcfg.m_ItemTrueName) as Texture;
            if (null != t)
            {
              texture.mainTexture = t;
            }
          }
        }
      }
    }
    //bg
    if (null != goBg) {
      UISprite sp = goBg.GetComponent<UISprite>();
      if (null != sp) {
        sp.spriteName = cfg.Bg;
      }
      Transform tran_child = goBg.transform.FindChild("ten");
      if (null != tran_child) {
        UISprite sp2 = tran_child.GetComponent<UISprite>();
        if (null != sp2) {
          sp2.spriteName = cfg.IconDes;
        }
      }
      Transform tran_child2 = goBg.transform.FindChild("titlename");
      if (null != tran_child2) {
        UISprite sp3 = tran_child2.GetComponent<UISprite>();
        if (null != sp3) {
          sp3.spriteName = cfg.Title;
        }
      }
    }
    //是否免费次数达到限制,
    if (IsFreeOverflow(lotterydata.CurFreeCount, cfg))
    {
      HandleNoneFree(cfg);
    }
    else
    {
      HandleHaveFree(cfg);
    }
  }
  public void OnCloseView()
  {
    if (null != goMyself) {
      NGUITools.SetActive(goMyself, false);
    }

  }
  public void OnBuyOne()
  {
    if (lotterytype <= 0 || null == lotterydata)
    {
      return;
    }

    LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
    long time=TimeUtility.GetLocalMilliseconds();
    // The request carries the local time in milliseconds. This class neither handles the answer
    // nor turns the connect hint off.
    LogicForGfxThread.PublishLogicEvent("ge_draw_reward", "lobby", (MitaTec.Network.RewardType) lotterytype, MitaTec.Network.LotteryType.Normal,time);
  }
  public void OnBuyTen()
  {
    if (lotterytype <= 0 || null == lotterydata) {
      return;
    }

    LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui",true);
    long time = TimeUtility.GetLocalMilliseconds();
    // Same request as OnBuyOne, but with the Ten lottery type.
    LogicForGfxThread.PublishLogicEvent("ge_draw_reward", "lobby", (MitaTec.Network.RewardType)lotterytype, MitaTec.Network.LotteryType.Ten,time);
  }

  #region 抽卡预览系统
  public void OnLotteryPreviewBtnClick()
  {
      string sTemp= "";
      sTemp = "LotteryPreview";
      UIManager.Instance.ShowWindowByName(sTemp);
      GameObject go = UIManager.Instance.GetWindowGoByName(sTemp);
      if (null != go)
      {
          UILotteryPreview module = go.GetComponent<UILotteryPreview>();
          if (null != module)
          {
              module.InitLotteryPreview(lotterytype);
          }
      }
  }
  #endregion

  public void TickLogic()
  {
    if (lotterytype <= 0)
    {
      return;
    }
    LotteryRuleConfig cfg = LotteryRuleConfigProvider.Instance.GetLotteryRuleConfig(lotterytype);
    if (null == cfg || null == lotterydata)
    {
      return;
    }
    // Whether the card counts as cooling down depends only on lotterydata's counts and flags, not
    // on the clock. Only the countdown text changes each second until new data arrives.
    if (!IsFreeOverflow(lotterydata.CurFreeCount, cfg) && IsInFreeCD(lotterydata, cfg))
    {
        if (null != lblStatusDes)
        {
          if (lotterydata.SurplusTime > 0)
          {
            lblStatusDes.text = GenerateSurplusTime(lotterydata, cfg);
          }
          else
          {
            lblStatusDes.text = GenerateCD(lotterydata, cfg);
          }
        }
        //不需要更新ui
        isupdateui = false;
    }
    else
    {
        //需要更新ui
        //必须强制刷新UI状态!!重新tick，防止出现最后一个显示00:00:00状态
        if (!isupdateui)
        {
            // isupdateui makes the full redraw happen once per stretch outside cooldown instead of
            // every second; entering cooldown again clears the flag.
            InitInfo();
          isupdateui = true;
        }
    }
  }
  private void HandleHaveFree(LotteryRuleConfig cfg)
  {
    if (IsInFreeCD(lotterydata, cfg))
    {
      ShowInCD(cfg);
      return;
    }
    ShowFree(cfg);
  }
  private void ShowInCD(LotteryRuleConfig cfg)
  {
    lblOneBuyButton.text = Dict.Get("StrDictionary_String_891");
    if (pointing != null)
    {
      NGUITools.SetActive(pointing, false);
    }
    // The time left is counted from SurplusTime when the server sent one, and otherwise from
    // LastDrawTime plus the rule's OneFreeCD.
    if (lotterydata.SurplusTime > 0)
    {
      lblStatusDes.text = GenerateSurplusTime(lotterydata, cfg);
    }
    else
    {
      lblStatusDes.text = GenerateCD(lotterydata, cfg);
    }
    UpdateCostInfo(cfg);
  }
  private void ShowFree(LotteryRuleConfig cfg)
  {
    lblOneBuyButton.text = Dict.Get("StrDictionary_String_881");
    if (pointing != null)
    {
      NGUITools.SetActive(pointing, true);
    }
    // No left/total count is shown when free draws have no cap.
    if (cfg.OneFreeNum < 0)
    {
      lblStatusDes.text = Dict.Get("StrDictionary_String_890");
      UpdateCostInfo(cfg);
      return;
    }

    string des = Dict.Get("StrDictionary_String_883");
    // Shows remaining over total; for example, OneFreeNum 5 with 2 used shows 3/5.
    string num = string.Format("{0}/{1}", cfg.OneFreeNum - lotterydata.CurFreeCount, cfg.OneFreeNum);
    lblStatusDes.text = des + num;
    UpdateCostInfo(cfg);
  }
  private void HandleNoneFree(LotteryRuleConfig cfg)
  {
    // Reached only once the cap is used up, so non-VIP cards show 0 or fewer left, such as 0/5;
    // VIP cards show a fixed string instead.
    if (!IsVipRewards(lotterytype))
    {
      string des = Dict.Get("StrDictionary_String_883");
      string num = string.Format("{0}/{1}", cfg.OneFreeNum - lotterydata.CurFreeCount, cfg.OneFreeNum);
      lblStatusDes.text = des + num;
    }
    else
    {
      lblStatusDes.text = Dict.Get("StrDictionary_String_892");
    }
    lblOneBuyButton.text = Dict.Get("StrDictionary_String_891");
    if (pointing != null)
    {
      NGUITools.SetActive(pointing, false);
    }
    UpdateCostInfo(cfg);
  }
  private void UpdateCostInfo(LotteryRuleConfig cfg)
  {
    // Only the gold type is priced in gold; every other type, VIP included, uses the diamond
    // prices.
    if (IsGoldRewards(lotterytype))
    {
      spOneCost.spriteName = c_gold_icon;
      lblOneCost.text = cfg.OneMoneyCost.ToString();
      spTenCost.spriteName = c_gold_icon;
      lblTenCost.text = cfg.TenMoneyCost.ToString();
    }
    else
    {
      spOneCost.spriteName = c_diamond_icon;
      lblOneCost.text = cfg.OneDiamondCost.ToString();
      spTenCost.spriteName = c_diamond_icon;
      lblTenCost.text = cfg.TenDiamondCost.ToString();
    }
  }
  private bool IsFreeOverflow(int cur_count, LotteryRuleConfig cfg)
  {
    if (cfg.OneFreeNum < 0)
    {
      //数目﹤０意味著,没有限制奖池次数
      return false;
    }
    // The cap counts as reached when the used count equals or exceeds it: with OneFreeNum 5, 4
    // used gives false and 5 gives true.
    if (cur_count < cfg.OneFreeNum)
    {
      return false;
    }
    return true;
  }
  private bool IsGoldRewards(int type)
  {
    if ((int)MitaTec.Network.RewardType.RTgold == type)
    {
      return true;
    }
    return false;
  }
  private bool IsVipRewards(int type)
  {
    if ((int)MitaTec.Network.RewardType.RTvip == type)
    {
      return true;
    }
    return false;
  }
  private bool IsInFreeCD(LotteryData data, LotteryRuleConfig cfg)
  {
    // Missing data or a missing config counts as cooling down.
    bool ret = true;
    if (null == data || null == cfg)
    {
    }
    else
    {
      //大于0意味着CD有限制
      if (cfg.OneFreeCD > 0)
      {
        //如果抽奖时间是1970年,代表从来没有抽奖过
        if (data.LastDrawTime.Year == 1970)
        {
          ret = false;
        }
        else
        {
          // IsShowHint being set means a free draw is ready, so cooldown is its opposite. A
          // LastDrawTime in 1970 overrides this only when the rule has a positive cooldown.
          ret = !data.IsShowHint;
        }
      }
      else
      {
        ret = !data.IsShowHint;
      }
    }
    return ret;
  }
  private string GenerateSurplusTime(LotteryData data, LotteryRuleConfig cfg)
  {
    DateTime curtime = DateTime.Now;
    // Days fold into hours, so 1 day 2 h 5 min 7 s formats as 26, 05, 07; any part under 10 gets a
    // leading zero.
    DateTime cdtime = lotterytime.AddSeconds(data.SurplusTime);
    TimeSpan span = cdtime - curtime;
    string format = Dict.Get("StrDictionary_String_882");
    int hour = span.Days * 24 + span.Hours;
    string hourstr = (hour <= 9) ? ("0" + hour.ToString()) : hour.ToString();
    string minutestr = (span.Minutes > 9) ? ("" + span.Minutes) : ("0" + span.Minutes);
    string secondstr = (span.Seconds > 9) ? ("" + span.Seconds) : ("0" + span.Seconds);
    return string.Format(format, hourstr, minutestr, secondstr);
  }
  private string GenerateCD(LotteryData data, LotteryRuleConfig cfg)
  {
    // Same formatting as GenerateSurplusTime, but counting down to LastDrawTime plus OneFreeCD
    // seconds.
    DateTime cdtime = data.LastDrawTime.AddSeconds(cfg.OneFreeCD);
    TimeSpan span = cdtime - DateTime.Now;
    string format = Dict.Get("StrDictionary_String_882");
    int hour = span.Days * 24 + span.Hours;
    string hourstr = (hour <= 9) ? ("0" + hour.ToString()) : hour.ToString();
    string minutestr = (span.Minutes > 9) ? ("" + span.Minutes) : ("0" + span.Minutes);
    string secondstr = (span.Seconds > 9) ? ("" + span.Seconds) : ("0" + span.Seconds);
    return string.Format(format, hourstr, minutestr, secondstr);
  }
}
