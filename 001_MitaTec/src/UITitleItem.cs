/*
 * Shows one entry of the title list. InitItem turns a TitleData into a display state through Init
 * and SetTitleState, which set the name, colour, in-use flag and guide hint. It then asks the
 * enclosing UITitleSystem whether this title is selected. A click passes the title id back to that
 * UITitleSystem.
 */
using MitaTec;
using UnityEngine;

class UITitleItem : NewViewSlot
{
	//称号名
    public UILabel lblTitleName;

	//在使用中图标
    public GameObject goUsedFlag;

	//选择框图标
    public GameObject goSelectedFlag;

	//引导提示图标
	public GameObject goGuideHint;

	//称号不拥有时候颜色
    public Color colorDontHave;
	
	//称号拥有时候颜色(未穿戴)
    public Color colorNotWear;

	//称号穿戴中颜色
    public Color colorWearing;

	//称号id
    private int m_TitleId = -1;

	//称号状态
    private UITitleStateEnum m_TitleState = UITitleStateEnum.Type_DontHave;

    protected override void StartImpl()
    {

    }

    protected override void UpdateImpl()
    {

    }

	public override void InitItem(object data)
	{
		TitleData titleData = data as TitleData;
		// Missing data or config is logged and leaves the entry unchanged.
		if (null == titleData || null == titleData.Config)
		{
			LogicForGfxThread.LogicLog("TitleData is null!");
			return;
		}

		bool isOwn = (titleData.State == TitleState.Type_Have);
		bool isPutOn = (titleData.State == TitleState.Type_In);
		bool needShowHint = titleData.IsShowHint;
		Init(titleData.TitleId, Dict.Get(titleData.Config.Name), isOwn, isPutOn, needShowHint);

		//选择框
        UITitleSystem sys = NGUITools.FindInParents<UITitleSystem>(this.gameObject);
        // Without an enclosing UITitleSystem, the entry is shown unselected.
        bool isSelected = (null == sys) ? false : (sys.GetCurrentSelectTitle() == titleData.TitleId);

        SetTitleSelected(isSelected);
	}

	/// <summary>
	/// 初始化称号信息
	/// </summary>
	/// <param name="titleId"></param>
	/// <param name="name"></param>
	/// <param name="isOwn"></param>
	/// <param name="isPutOn"></param>
	internal void Init(int titleId, string name, bool isOwn, bool isPutOn, bool needShowGuideHint)
	{
		m_TitleId = titleId;
		// Wearing wins over owning: isPutOn true gives Type_Wearing whatever isOwn is.
		m_TitleState = isPutOn ? UITitleStateEnum.Type_Wearing : (isOwn ? UITitleStateEnum.Type_NotWear : UITitleStateEnum.Type_DontHave);
		SetTitleState(m_TitleState);

        NGUIUtils.SetGameObjectVisible(goSelectedFlag, false);
		// This runs after SetTitleState, so needShowGuideHint decides the hint even for
		// Type_DontHave, where SetTitleState had removed it.
		NGUIUtils.SetGameObjectVisible(goGuideHint, needShowGuideHint);

		NGUIUtils.SetLabelText(lblTitleName, name);
	}

	/// <summary>
	/// 设置称号状态
	/// </summary>
	internal void SetTitleState(UITitleStateEnum state)
	{
		bool showFlag = false;
		// White and no flag remain for any state not matched below.
		Color color = Color.white;
		switch (state)
		{
			case UITitleStateEnum.Type_DontHave:
				{
					color = colorDontHave;
					RemoveGuideHint();
					break;
				}
			case UITitleStateEnum.Type_NotWear:
				{
					color = colorNotWear;
					break;
				}
			case UITitleStateEnum.Type_Wearing:
				{
					// Only a worn title shows the in-use flag.
					showFlag = true;
					color = colorWearing;
					break;
				}
		}

		NGUIUtils.SetLabelColor(lblTitleName, color);
		NGUIUtils.SetGameObjectVisible(goUsedFlag, showFlag);
	}

    /// <summary>
    /// 选中当前称号
    /// </summary>
    internal void SetTitleSelected(bool selected)
    {
        NGUIUtils.SetGameObjectVisible(goSelectedFlag, selected);
    }

	/// <summary>
	/// 设置称号是否正在穿戴中
	/// </summary>
	/// <param name="used"></param>
	internal void SetTitleUsed(bool used)
	{
		NGUIUtils.SetGameObjectVisible(goUsedFlag, used);
	}

	/// <summary>
	/// 移除引导提示图标
	/// </summary>
	internal void RemoveGuideHint()
	{
		NGUIUtils.SetGameObjectVisible(goGuideHint, false);
	}

	/// <summary>
	/// 增加引导提示图标
	/// </summary>
	internal void AddGuideHint()
	{
		NGUIUtils.SetGameObjectVisible(goGuideHint, true);
	}

	private void OnClick()
	{
		// Clicks do nothing when the entry is not under a UITitleSystem.
		UITitleSystem sys = NGUITools.FindInParents<UITitleSystem>(this.gameObject);
		if (null != sys)
		{
			sys.SetTitleInfo(m_TitleId);
		}
	}

	internal int TitleId
	{
		get { return m_TitleId; }
	}
}
