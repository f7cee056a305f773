/*
 * Drives the on-screen auto-fight button. A click asks the logic layer to toggle auto combat by
 * publishing "ge_auto_fight". The exception is when the current role is in the RK_NEW_1V1 PVAP
 * subtype: the click then only shows a tip. The logic layer reports the resulting state back
 * through the "ge_auto_fight_state" subscription, and that handler swaps the button's sprite.
 * AwakeImpl subscribes to events and hooks the joystick, StartImpl caches components from
 * AutoFightObj, and OnDestroyImpl unhooks the joystick. Joystick start and stop are forwarded to
 * the logic layer as events.
 */
using System;
using MitaTec;
using UnityEngine;


/// <summary>
/// 自动战斗控件
/// </summary>
class UIAutoFight : UIBase
{
	#region 属性

	/// <summary>
	/// Source of the cached sprite and button. If it is left unset, StartImpl logs an error and
	/// later state changes alter nothing visible.
	/// </summary>
	public GameObject AutoFightObj;

    UISprite m_Sprite;
	UIButton m_Button;
	UILabel m_Label;

	/// <summary>
	/// Sprite names picked by GetAtlasName, true giving ActiveName and false giving DeactiveName.
	/// </summary>
	public string ActiveName = "zidonganniu01";
	public string DeactiveName = "zidonganniu02";
	public string OffStrKey = "StrDictionary_String_913"; // OFF
	public string OnStrKey = "StrDictionary_String_914"; // ON

	#endregion 属性

	#region 事件

    /// <summary>
    /// 开始
    /// </summary>
	protected override void StartImpl()
	{
		try
		{
			// Components are cached only here. A state event handled after AwakeImpl subscribes
			// but before this runs finds them null and is skipped.
			if (null != AutoFightObj)
            {
                m_Sprite = AutoFightObj.GetComponent<UISprite>();
				m_Button = AutoFightObj.GetComponent<UIButton>();
			}
			else
			{
				LogicForGfxThread.LogicErrorLog("Error: AutoFight can't find AutoFightObj");
			}
		}
		catch ( Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}",ex.Message,ex.StackTrace);
		}

	}
    /// <summary>
    ///  界面窗口所关联的游戏对象第一次激活之后调用，对象销毁时反初始化
    /// </summary>
	protected override void AwakeImpl()
	{
		try
		{
			// Only non-null subscription handles are kept in the inherited m_EventList.
			object eventSub = LogicForGfxThread.EventForGfx.Subscribe<bool>("ge_auto_fight_state", "ui", SetAutoFightState);
			if ( eventSub!=null )
			{
				m_EventList.Add(eventSub);
			}

			eventSub = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe","ui",UnSubscribe);
			if ( eventSub != null)
			{
				m_EventList.Add(eventSub);
			}


			// These are static events, so each handler must be removed in OnDestroyImpl. Otherwise
			// the event keeps a reference to the destroyed widget and keeps calling it.
			NGUIJoyStick.OnJoystickStart += OnJoyStickStart;
			NGUIJoyStick.OnJoystickMoveEnd += OnJoyStickStop;

		}
		catch ( Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}",ex.Message,ex.StackTrace);
		}

	}
    /// <summary>
    /// 界面窗口所关联的游戏对象销毁时调用
    /// </summary>
	protected override void OnDestroyImpl()
	{
		try
		{
			NGUIJoyStick.OnJoystickStart -= OnJoyStickStart;
			NGUIJoyStick.OnJoystickMoveEnd -= OnJoyStickStop;
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
		}
	}


    public void SetActive(bool value)
    {
        if (AutoFightObj != null)
        {
            NGUITools.SetActive(AutoFightObj, value);
        }
    }

	/// <summary>
	/// The move vector is ignored; only the start is reported.
	/// </summary>
	private void OnJoyStickStart(Vector2 move)
	{
		LogicForGfxThread.PublishLogicEvent("ge_joy_stick_start", "game");
	}

	private void OnJoyStickStop(Vector2 move)
	{
		LogicForGfxThread.PublishLogicEvent("ge_joy_stick_stop", "game");
	}

    /// <summary>
    /// 自动战斗按钮的点击事件（EventTrigger委托调用）
    /// </summary>
    public void AutoFight()
    {
        // CurrentRole is null-checked first. In the RK_NEW_1V1 subtype the click is refused with a
        // screen tip, and no event is published.
        if (null != LobbyClient.Instance.CurrentRole
            && LobbyClient.Instance.CurrentRole.PvapSubType == PvapScene_SubType.RK_NEW_1V1)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_199");
            return;
        }

        LogicForGfxThread.PublishLogicEvent("ge_auto_fight", "game");
    }

    /// <summary>
    /// 设置自动战斗状态
    /// </summary>
    /// <param name="active">true是自动战斗状态，false是手动战斗状态</param>
	public void SetAutoFightState(bool active)
    {
		// The same name goes to the button's normal sprite and to the displayed sprite, so the two
		// agree.
		string name = GetAtlasName( active);

        if (null != m_Button)
        {
			m_Button.normalSprite = name;
        }

		if( null != m_Sprite)
		{
			m_Sprite.spriteName = name;
		}

		if( null != m_Label)
		{
			m_Label.text = GetLableStr( active);
		}
    }

	private string GetAtlasName( bool active)
	{
		if( active)
			return ActiveName;
		else
			return DeactiveName;
	}

	private string GetLableStr(bool active)
	{
		string dictKey;
		string dictStr = string.Empty;
		if( active)
			dictKey = OnStrKey;
		else
			dictKey = OffStrKey;
		// A missing dictionary entry yields an empty string instead of null.
		string str = Dict.Get(dictKey);
		if (str != null)
			dictStr = str;
		return dictStr;
	}

	#endregion 事件
}
