/*
 * Bridges the Unity game to a native platform SDK through an ICYMGPlatformWrapper that Start
 * creates for Android or iOS and keeps in a static field; on any other platform it stays null and
 * every guarded static call returns without doing anything. Game code calls the static methods,
 * which forward to the wrapper and log any exception instead of throwing. The SDK reports back
 * through the instance callbacks, which turn results into game events, NormLog records and shared
 * static flags. PRIBEVIAPayGoodInfo and PRIBEVIAExtendData are the records the payment and
 * extend-data calls pass to the wrapper, and each can write itself out as flat JSON text.
 */
#region

using System;
using System.Collections.Generic;
using MitaTec;
using LitJson;
using UnityEngine;

#endregion

/// <summary>
/// Order fields handed to StartPaymentWithGoodInfo; ToJson writes each field under a key that
/// matches its name, except monthCard and growthFund.
/// </summary>
public class PRIBEVIAPayGoodInfo
{
    //以下字段为CYMG相关字段，必须填写的字段
    internal string order_id = string.Empty;
        //!订单标示（四方合为一游戏maid(2bit)+userid(6bit)+时间戳(15bit)+随机数(2bit)）
    internal string goods_describe = "default"; //!商品描述
    internal string goods_icon = string.Empty; //!图标
    internal string goods_id = string.Empty; //!商品ID（CYMG的wiki上有相关的介绍）
    internal string goods_name = string.Empty; //!商品名
    /// <summary>
    /// Stored as text and written to JSON as a string even when it holds a number.
    /// </summary>
    internal string goods_price = string.Empty; //!商品价格 (false为Int类型， true为Double类型)

    /// <summary>
    /// Defaults to an empty string here, so ToJson writes "" unless the caller sets a value.
    /// </summary>
    internal string goods_number = string.Empty; //!商品数量 如果不传默认为1
    internal string goods_register_id = string.Empty;
        //!商品挂接ID，道具则传道具ID（客户端传的值不可信，需CYMG服务器从注册游戏时对应的商品列表中获取，游戏服务器可信却需要CYMG服务器证书签名校验确认来路）
    internal string role_id = string.Empty; //!角色ID
    internal string role_name = string.Empty; //!角色名
    internal int role_level; //!角色等级

    internal int vip_level; //!vip等级
    internal string oId = string.Empty;
        //!CYMG平台获取的UID，供给游戏服务器的CYMG账号中心SDK callback接口和CYMG服务器的接口交互使用(CYMG获取用户信息接口)
    internal string token = "default"; //!认证秘钥标示（pps支付回调时验证）

    //以下字段为游戏额外字段，可按游戏需求填写
    internal string userName = string.Empty; //!用户名（游戏账号，游戏服务的账户信息）
    internal string mUID = string.Empty; //!四方唯一ID
    /// <summary>
    /// Both gameName and app_name take the same fixed literal from GetGameName when the object is
    /// built.
    /// </summary>
    internal string gameName = PRIBEVIAConnector.GetGameName(); //!游戏
    internal string app_name = PRIBEVIAConnector.GetGameName(); //！游戏
    internal string server_name = string.Empty; //!服务器

    internal string group_id = string.Empty;
    internal string pushinfo = string.Empty;
    /// <summary>
    /// Written to JSON as a number, not as a string.
    /// </summary>
    internal int type;
        //!0代表元宝充值,1代表现金转元宝,2 代表免费领取元宝动作 type=2时，order_id为该动作唯一标示 ，至于你们服务器验证30点击换30元宝做另外一套逻辑，PRIBEVIA SDK没有为此做特殊处理。
    internal int balance;
        //!玩家拥有游戏币（充值后校验赠与）如果你们服务器不通知SDK玩家剩余多少游戏币，即你理解的登录令牌基本上是不可能的，因为想知道玩家当前还有多少币只有通过你们的后台服务器知道

    internal string party_name = "default"; //!公会（如果游戏中有公会可以考虑传）
    /// <summary>
    /// Optional: ToJson adds "month_card" only when this is non-null.
    /// </summary>
    internal JsonData monthCard; //!月卡信息
    /// <summary>
    /// Optional: ToJson adds "growth_fund" only when this is non-null.
    /// </summary>
    internal JsonData growthFund; //!成长基本信息

    /// 转换成json字符串
    internal string ToJson()
    {
        // Builds one flat JsonData object and returns its text; scalar fields are always written,
        // even when they are still empty strings or zero.
        var jd = new JsonData();
        jd["order_id"] = order_id;
        jd["type"] = type;
        jd["goods_describe"] = goods_describe;
        jd["goods_icon"] = goods_icon;
        jd["goods_id"] = goods_id;
        jd["goods_name"] = goods_name;
        jd["goods_price"] = goods_price;
        jd["goods_number"] = goods_number;
        jd["goods_register_id"] = goods_register_id;
        jd["role_id"] = role_id;
        jd["role_name"] = role_name;
        jd["role_level"] = role_level;
        jd["vip_level"] = vip_level;
        jd["oId"] = oId;
        jd["token"] = token;
        jd["userName"] = userName;
        jd["mUID"] = mUID;
        jd["gameName"] = gameName;
        jd["app_name"] = app_name;
        jd["server_name"] = server_name;
        jd["group_id"] = group_id;
        jd["pushinfo"] = pushinfo;
        jd["balance"] = balance;
        jd["party_name"] = party_name;
        // monthCard.ToJson() returns text, so "month_card" holds a JSON string containing JSON,
        // not a nested object, and a reader must parse it a second time.
        if (monthCard != null)
            jd["month_card"] = monthCard.ToJson();
        if (growthFund != null)
            jd["growth_fund"] = growthFund.ToJson();
        return jd.ToJson();
    }
}

/// <summary>
/// Role and server details that ExtendDataCMBI fills and CommitExtendData passes to the wrapper.
/// </summary>
public class PRIBEVIAExtendData
{
    internal string account; //!登陆账户
    internal string accountId; //!账号全局唯一id
    internal string roleId; //!角色ID
    internal int roleLevel; //!角色等级
    internal string roleName; //!角色名

    internal string serverId; //!服务器ID
    internal string serverName; //!服务器名字

    /// <summary>
    /// ExtendDataCMBI fills this from LobbyClient.Instance.WorldId.
    /// </summary>
    internal string groupId; //!区ID 这个值必须传 否则会导致进入后台看不到相关数据

    /// 转换成json字符串
    internal string ToJson()
    {
        // Every value is written as a string; a role level of 35 becomes "35", unlike
        // PRIBEVIAPayGoodInfo, which writes its integers as numbers.
        var jd = new JsonData();
        jd["account"] = account;
        jd["accountId"] = accountId;
        jd["roleId"] = roleId;
        jd["roleLevel"] = roleLevel.ToString();
        jd["roleName"] = roleName;

        jd["serverId"] = serverId;
        jd["serverName"] = serverName;

        jd["groupId"] = groupId;
        return jd.ToJson();
    }
}

/// <summary>
/// One MonoBehaviour instance owns the callbacks and the event subscriptions, while the SDK wrapper
/// and the login flags are static and shared.
/// </summary>
public class PRIBEVIAConnector : MonoBehaviour
{
    #region 全局变量

    /// <summary>
    /// Passed to setDebugMode in InitPRIBEVIA right after the SDK is initialised.
    /// </summary>
    private const bool c_IsDebugMode = false;

    // Open debug log switch, you are supposed to close it when published.

    private const bool c_IsAutoLogin = true;
    // 自动登录标记

    #region 整个游戏过程中状态不变的全局变量

    // 手动中断游戏标记
    public static bool s_IsManualLogout = false;
    // 是否启用自动登录
    public static bool s_IsAutoLogin = false;
    // 是否登录成功的标记
    public static bool s_IsLogined = false;
    // 登录时返回的信息，供后于初始化的登录使用
    public static string s_LoginMsg = string.Empty;

    #endregion

    #region 静态成员

    // 封装接口的对象
    private static ICYMGPlatformWrapper m_PRIBEVIAWrapper = null;
    /// <summary>
    /// Holds the handles returned by Subscribe so OnDestroy can unsubscribe exactly those handlers.
    /// </summary>
    private List<object> m_EventList = new List<object>();

    #endregion

    #endregion

    #region 内部成员

    /// <summary>
    /// Keeps the object alive across scene loads and hooks two graphics-thread events to the
    /// analytics connector.
    /// </summary>
    private void Awake()
    {
        try
        {
            // Without this a scene change would destroy the component, and OnDestroy would release
            // the SDK.
            DontDestroyOnLoad(gameObject);

            object obj = null;
            // Only a non-null handle is stored, because a null one has nothing to unsubscribe
            // later.
            obj = LogicForGfxThread.EventForGfx.Subscribe<string, string, int, string, string>("ge_buyGoods_result_td",
                                                                                               "sdk",
                                                                                               CYTalkingDataConnector.OnPay);

            if (null != obj)
            {
                m_EventList.Add(obj);
            }

            obj =
                LogicForGfxThread.EventForGfx.Subscribe<string>("ge_create_role_result_td", "sdk", CYTalkingDataConnector.OnCreateRole);
            if (null != obj)
            {
                m_EventList.Add(obj);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 初始化  
    private void Start()
    {
        try
        {
            // Only Android and iOS get a wrapper; in the editor or on desktop m_PRIBEVIAWrapper
            // stays null and the SDK calls do nothing.
            if (Application.platform == RuntimePlatform.Android)
            {
                m_PRIBEVIAWrapper = new PRIBEVIAWrapperAndroid(this);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                m_PRIBEVIAWrapper = new PRIBEVIAWrapperIOS(this);
            }

            // Initialisation must come before the update check and the device-info request, which
            // both use the SDK that has just been set up.
            InitPRIBEVIA();
            CheckAppUpdate();
            // Passes the enum name of GameEventCode.Begin as the action sign; the answer comes
            // back through OnGetDeviceInfo.
            GetDeviceInfo(GameEventCode.Begin.ToString());
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Releases the SDK first, then removes every stored subscription so no handler fires after the
    /// object is gone.
    /// </summary>
    private void OnDestroy()
    {
        try
        {
            ReleasePRIBEVIA();

            foreach (object obj in m_EventList)
            {
                if (null != obj)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(obj);
                }
            }
            // Clearing the list stops a second teardown from unsubscribing the same handles again.
            m_EventList.Clear();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog(String.Format("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace));
        }
    }

    // Update is called once per frame.
    private void Update()
    {
        try
        {
            //检测物理按钮关闭窗口
            if ((Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) ||
                Input.GetKeyDown(KeyCode.F5))
            {
                // Starts far below normal panel depths, so the first closable panel found always
                // replaces it.
                int currDepth = -10000;
                string currWindow = string.Empty;
                // Only visible windows whose UiConfig sets m_IsCloseByReturnBtn and that carry a
                // UIPanel are candidates; the one with the greatest depth wins.
                foreach (KeyValuePair<string, GameObject> window in UIManager.Instance.GetVisibleWindow())
                {
                    string windowName = window.Key;

                    if (null != windowName)
                    {
                        UiConfig uiConfig = UIManager.Instance.GetUiConfigByName(windowName);

                        if ((null != uiConfig) && (uiConfig.m_IsCloseByReturnBtn))
                        {
                            UIPanel panel = window.Value.GetComponent<UIPanel>();
                            if (null != panel)
                            {
                                // Strictly greater, so among panels of equal depth the one found
                                // first is kept; with depths 5 and 12, the window at 12 is hidden.
                                if (panel.depth > currDepth)
                                {
                                    currDepth = panel.depth;
                                    currWindow = windowName;
                                }
                            }
                        }
                    }
                }

                // Hides one window per key press and returns, so the SDK is released only when no
                // closable window is open.
                if (string.Empty != currWindow)
                {
                    UIManager.Instance.HideWindowByName(currWindow);
                    return;
                }

                // Reached on back or F5 when no window is closable, which releases the SDK.
                ReleasePRIBEVIA();
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog(String.Format("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace));
        }
    }

    #endregion

    #region CMBI接口

    // 扩展数据接口
    internal static void ExtendDataCMBI(string account, int serverId, string nickname, ulong userGuid, int userLevel,
                                        string accountId)
    {
        // Like every guarded SDK call below, this returns quietly when no wrapper exists and logs
        // any exception instead of letting it escape.
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            var extendData = new PRIBEVIAExtendData();

            extendData.account = account;
            extendData.accountId = accountId;

            // The numeric role GUID and server id are turned into decimal text because
            // PRIBEVIAExtendData holds strings.
            extendData.roleId = userGuid.ToString();
            extendData.roleLevel = userLevel;
            extendData.roleName = nickname;

            extendData.serverId = serverId.ToString();
            // Server name and group id come from shared singletons, not from the arguments, so
            // they must already be set before this is called.
            extendData.serverName = NormLog.Instance.ServerName;

            extendData.groupId = LobbyClient.Instance.WorldId.ToString();

            CommitExtendData(extendData);

            LogicForGfxThread.LogicLog("ExtendDataCMBI : AccountId:{0}, UserID:{1}", account, accountId);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 通知登入结果
    internal static void LoginCMBI(int logicServerId, string userGuid)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // Android reports entry through the generic doSdk channel as a JSON object with
            // "district" and "guid"; other platforms set fields on the wrapper one at a time.
            if (Application.platform == RuntimePlatform.Android)
            {
                var jd = new JsonData();
                jd["district"] = logicServerId.ToString();
                jd["guid"] = userGuid;
                doSdk("mbiEnterGame", jd.ToJson());
            }
            else
            {
                //发送唯一的id给平台
                m_PRIBEVIAWrapper.setAccountId(userGuid);
                m_PRIBEVIAWrapper.setServer(logicServerId.ToString());
                // No role is chosen yet at this point, so role name and id are blanked and the
                // level is set to zero before onLogin.
                m_PRIBEVIAWrapper.setRoleName(string.Empty);
                m_PRIBEVIAWrapper.setRoleId(string.Empty);
                m_PRIBEVIAWrapper.setLevel(0);
                m_PRIBEVIAWrapper.setUserID(userGuid);

                // Called after all the setters so the wrapper sees the new account and server
                // values.
                m_PRIBEVIAWrapper.onLogin();
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 统计接口
    internal static void OnMBIGameEvent(string eventID)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // Forwards the event id without checking it.
            m_PRIBEVIAWrapper.onEventActionID(eventID);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region CYMG接口

    #region 初始化CYMG类

    //初始化渠道，应用从SDK中调用此接口，进行容量和
    internal static void InitPRIBEVIA()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // A fresh SDK session starts with no manual logout pending.
            s_IsManualLogout = false;
            // Initialisation must come before the debug switch is set on the same wrapper.
            m_PRIBEVIAWrapper.initPRIBEVIA();

            // Open debug log switch, you are supposed to close it when published.
            m_PRIBEVIAWrapper.setDebugMode(c_IsDebugMode);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 释放CYMG接口示例 
    internal static void ReleasePRIBEVIA()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // Also reached from OnDestroy and from the back/F5 handler in Update.
            m_PRIBEVIAWrapper.releasePRIBEVIA();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /*! 
    应用更新接口
    在游戏启动完成后，或者玩家登录账号时调用。游戏客户端从渠道服（CYMG服务器）上获得新的更新信息后，需要提示用户升级。
    */
    internal static void CheckAppUpdate()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // Any update prompt is shown by the SDK; OnAppUpdatePass runs when it passes.
            m_PRIBEVIAWrapper.checkAppUpdate();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 账户系统相关的方法

    // 开始登录
    internal static void StartLogin(bool isAuto)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // 清除手动断开游戏标记
            s_IsManualLogout = false;
            // The wrapper is always asked with true here.
            m_PRIBEVIAWrapper.startLogin(true);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 登出
    internal static void StartLogout()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // 设置标记
            // 此后的UserLogout都认为是手动断开登录
            s_IsManualLogout = true;
            m_PRIBEVIAWrapper.startLogout();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 获得唯一设备识别码
    internal static void GetUniqueIdentifier()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // The result arrives through OnGetUniqueIdentifier, which only logs it.
            m_PRIBEVIAWrapper.getUniqueIdentifier();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 支付系统相关的方法

    // 请求商品类表
    internal static void ReqPaymentGoodsList()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // A successful answer reaches OnReqPaymentGoodsListSuccessedGoodsInfo, which publishes
            // it to the recharge UI.
            m_PRIBEVIAWrapper.reqPaymentGoodsList();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// 开始支付接口
    internal static void StartPaymentWithGoodInfo(PRIBEVIAPayGoodInfo goodInfo)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // The wrapper receives the goodInfo object itself; PRIBEVIAPayGoodInfo.ToJson is its
            // way of writing that object out.
            m_PRIBEVIAWrapper.startPaymentWithGoodInfo(goodInfo);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 进入用户中心
    internal static void EnterUserCenter()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            m_PRIBEVIAWrapper.enterUserCenter();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 显示客服界面
    internal static void ShowCallCenter()
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            m_PRIBEVIAWrapper.showCallCenter();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 角色相关的接口

    //! 鉴权成功发送记录
    internal static void OnLoginBillingSuccess(string accountId)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // Passes the account id straight through without checking it.
            m_PRIBEVIAWrapper.onLoginBillingSuccess(accountId);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 快捷方式

    /// 添加快捷方式到桌面
    internal static void AddShortCut()
    {
        try
        {
            // Calls the Android wrapper's static method directly, with no wrapper-null or platform
            // check; any exception it throws is caught and logged here.
            PRIBEVIAWrapperAndroid.addShortCut();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 定制接口

    /// 发送账户信息给计费服务器
    internal static void sendBilingdata(string accountId)
    {
        // No try/catch and no null check here, so any exception from the Android wrapper reaches
        // the caller.
        PRIBEVIAWrapperAndroid.sendBilingdata(accountId);
    }

    ///  游戏登录，切换账号
    internal static void doChangeAccount()
    {
        // Goes straight to the Android wrapper; exceptions are not caught here.
        PRIBEVIAWrapperAndroid.doChangeAccount();
    }

    ///  应用宝后台请求订单信息可以进入应用宝“我的礼包”  
    internal static void orderPatchForYYB(string uid)
    {
        // Goes straight to the Android wrapper; exceptions are not caught here.
        PRIBEVIAWrapperAndroid.orderPatchForYYB(uid);
    }

    ///  PPS计费需要上传服务器id
    internal static void ppsEnterGameData(string serverid)
    {
        // Goes straight to the Android wrapper; exceptions are not caught here.
        PRIBEVIAWrapperAndroid.ppsEnterGameData(serverid);
    }

    #endregion

    #region CYMG游戏扩展接口

    internal static void CommitExtendData(PRIBEVIAExtendData extendData)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // The only path that hands PRIBEVIAExtendData to the wrapper; ExtendDataCMBI builds
            // the record.
            m_PRIBEVIAWrapper.commitExtendData(extendData);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 设备信息

    internal static void GetDeviceInfo(String action_sign)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // The answer arrives as JSON in OnGetDeviceInfo.
            m_PRIBEVIAWrapper.getDeviceInfo(action_sign);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// 设置游戏暂停(appsflyer统计登录开销)
    internal static void onGamePause(bool isPause)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            // The wrapper takes an integer flag: true becomes 1 and false becomes 0.
            m_PRIBEVIAWrapper.onGamePause(isPause ? 1 : 0);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// ONESTORE 统计Role初始化
    internal static void OnUploadRoleInfo(UInt64 role_id, int level, string role_name, string rarty_name, int vip_level)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            m_PRIBEVIAWrapper.onUploadRoleInfo(role_id, level, role_name, rarty_name, vip_level);
            // Logged only after the wrapper call returns, so if that call throws, only the error
            // log is written.
            LogSystem.Info("OnUploadRoleInfo role_id {0} level {1} role_name {2} rarty_name {3} vip_level {4}", role_id,
                           level, role_name, rarty_name, vip_level);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// ONESTORE 统计Role升级
    internal static void OnRoleLevelUp(string uid, int level, UInt64 role_id, string role_name)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            m_PRIBEVIAWrapper.onRoleLevelUp(uid, level, role_id, role_name);
            // Logged only after onRoleLevelUp returns successfully.
            LogSystem.Info("OnRoleLevelUp uid {0} level {1} role_id {2} role_name {3}", uid, level, role_id,
                           role_name);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// ONESTORE 统计Role创建
    internal static void OnCreateRole(string uid, UInt64 role_id, string role_name)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            m_PRIBEVIAWrapper.onCreateRole(uid, role_id, role_name);
            // Logged only after onCreateRole returns successfully.
            LogSystem.Info("OnCreateRole uid {0} role_id {1} role_name {2}", uid, role_id, role_name);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// 统计Role 登录
    internal static void OnLoginGame(string uid)
    {
        try
        {
            if (null == m_PRIBEVIAWrapper)
            {
                return;
            }
            m_PRIBEVIAWrapper.onLoginGame(uid);
            // Logged only after onLoginGame returns successfully.
            LogSystem.Info("OnLoginGame uid {0}", uid);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #endregion

    // CYMG回调

    #region 账户系统相关的回调

    /// 鉴权成功回调
    internal void OnUserLoginSuccessWithVerifyData(string msg)
    {
        try
        {
            // In auto-login mode the verify data is stored in static fields for a login step that
            // runs after initialisation; otherwise it is sent to the lobby logic at once.
            if (s_IsAutoLogin) // 自动登录
            {
                LogicForGfxThread.LogicLog("OnUserLoginSuccessWithVerifyData json : {0}", msg);
                NormLog.Instance.Record(GameEventCode.EndLogin);
                // Both branches record EndLogin and VerifyToken, in slightly different order
                // around the log line.
                NormLog.Instance.Record(GameEventCode.VerifyToken);

                GameLogic.OnInitSDKOver();

                // 设置登录成功标志位
                s_IsLogined = true;
                // Kept so that later code can start the account login from s_LoginMsg while
                // s_IsLogined is true.
                s_LoginMsg = msg;
            }
            else
            {
                NormLog.Instance.Record(GameEventCode.EndLogin);
                LogicForGfxThread.LogicLog("OnUserLoginSuccessWithVerifyData json : {0}", msg);

                // Shows the waiting hint before the lobby handles ge_account_login with the raw
                // verify message.
                LogicForGfxThread.EventForGfx.Publish("ge_wait_hint", "ui", true);
                LogicForGfxThread.PublishLogicEvent("ge_account_login", "lobby", msg);
                NormLog.Instance.Record(GameEventCode.VerifyToken);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // 注：只有当主动调用登出接口时，才会有这个回调
    /// 登出成功回调
    internal void OnUserLogout(string json)
    {
        try
        {
            // The player returns to the login screen only when the logout did not come from
            // StartLogout.
            LogicForGfxThread.LogicLog("OnUserLogout json : {0}", json);

            // 发送登出英雄消息
            if (!s_IsManualLogout)
            {
                RoleInfo lobbyRole = LobbyClient.Instance.CurrentRole;
                if (null != lobbyRole)
                {
                    // Clears the stored fighting score of the current lobby role, if one exists,
                    // before ge_return_to_login is published.
                    lobbyRole.FightingScore = 0;
                }

                LogicForGfxThread.PublishLogicEvent("ge_return_to_login", "game");
            }

            // 清除标记
            s_IsManualLogout = false;

            // 清除登录成功标志位
            s_IsLogined = false;
            // Login state is always cleared here, whichever branch ran.
            s_LoginMsg = string.Empty;

            // 切换账号时再清除登录统计
            if (s_IsAutoLogin)
            {
                // In auto-login mode a new StartLogin record begins the next login measurement.
                NormLog.Instance.Record(GameEventCode.StartLogin);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 支付系统相关的回调

    /// 支付成功通知
    internal void OnpaymentSuccessedOrderInfo(string msg)
    {
        try
        {
            // Only logs; payment results change no game state here.
            LogicForGfxThread.LogicLog("OnpaymentSuccessedOrderInfo. msg:{0}", msg);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// 支付失败通知
    internal void OnpaymentFailedOrderInfo(string msg)
    {
        try
        {
            // Only logs; a failed payment changes no game state here.
            LogicForGfxThread.LogicLog("OnpaymentFailedOrderInfo. msg:{0}", msg);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// 请求商品列表成功
    internal void OnReqPaymentGoodsListSuccessedGoodsInfo(string msg)
    {
        try
        {
            Debug.Log("OnReqPaymentGoodsListSuccessedGoodsInfo:" + msg);

            LogicForGfxThread.LogicLog("OnReqPaymentGoodsListSuccessedGoodsInfo. msg:{0}", msg);

            // Passes the raw SDK message unparsed to the "recharge" group.
            LogicForGfxThread.EventForGfx.Publish("ge_on_goodlist_result", "recharge", msg);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// 请求商品列表失败
    internal void OnReqPaymentGoodsListFailedGoodsInfo(string msg)
    {
        try
        {
            // Only logs the failure; no event is published, so the UI gets no list.
            LogicForGfxThread.LogicLog("OnReqPaymentGoodsListFailed. msg:{0}", msg);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 设备唯一标识符的回掉

    ///  获得设备唯一识别码
    internal void OnGetUniqueIdentifier(string uid)
    {
        try
        {
            // The identifier is only logged, not stored.
            LogicForGfxThread.LogicLog("GetUniqueIdentifier Success. msg:{0}", uid);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    #region 设备信息

    internal void OnGetDeviceInfo(string json)
    {
        try
        {
            LogicForGfxThread.LogicLog("OnDeviceInfoCB json : {0}", json);
            // Reads four fields from the SDK JSON; any parse or lookup error is caught below, and
            // then no device info is updated.
            JsonData jd = JsonMapper.ToObject<JsonData>(json);

            string hardwarename = jd["hardwarename"].ToString();
            string ip = jd["ip"].ToString();
            string channelid = jd["channelid"].ToString();
            string deviceid = jd["deviceid"].ToString();

            // An empty version string is replaced by a fixed default; a null result is passed on
            // unchanged.
            string custom_version = GetVersionNum();
            if (custom_version != null)
            {
                if (custom_version.Length <= 0)
                {
                    custom_version = "10.011.0";
                }
            }

            // Returns "IOS", "android" or "all", depending on the runtime platform.
            string system_name = GetSystemName();


            // The hardware name goes both to GameLogic and to NormLog before NormLog gets the rest
            // of the device fields.
            GameLogic.SetDeviceName(hardwarename);
            NormLog.Instance.HardwareName = hardwarename;

            NormLog.Instance.UpdateDeviceInfo(deviceid, ip, channelid, system_name, custom_version);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    // 游戏回调

    #region AppUpdatePass 和 InitSDKOver

    //注意:
    //该回调方法由平台的回调方法OnAppUpdatePass、OnInitSdkOver的回调方法调用
    internal void OnAppUpdatePass(string msg)
    {
        try
        {
            LogicForGfxThread.LogicLog("OnAppUpdatePass msg:{0}", msg);

            // 发送准备好PUSH状态
            GameLogic.BeginPushGameevent();
            // Starts game-event push first, then signals that SDK initialisation is done, the same
            // order OnInitSDKOver uses.
            GameLogic.OnInitSDKOver();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    // _method "ChannelInitSDKOverWrapper" ;
    internal void OnInitSDKOver(string msg)
    {
        try
        {
            LogicForGfxThread.LogicLog("OnInitSDKOver msg:{0}", msg);

            // 发送准备好PUSH状态
            GameLogic.BeginPushGameevent();

            // Same two calls in the same order as OnAppUpdatePass, so either callback finishes SDK
            // start-up.
            GameLogic.OnInitSDKOver();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    internal void OnCallResult(string jsonstr)
    {
        try
        {
            // Both branches forward to the wrapper; on other platforms the result is ignored, and
            // the wrapper is never created there.
            if (Application.platform == RuntimePlatform.Android)
            {
                m_PRIBEVIAWrapper.OnCallResult(jsonstr);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                m_PRIBEVIAWrapper.OnCallResult(jsonstr);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    /// 获取当前版本号
    internal static string GetVersionNum()
    {
        // Stays empty when no client version info or version object exists, which OnGetDeviceInfo
        // then replaces with its default.
        string versionNum = string.Empty;
        if (null != ResUpdateControler.s_ClientVersionInfo)
        {
            VersionNum version = ResUpdateControler.s_ClientVersionInfo.Version;

            if (null != version)
            {
                versionNum = version.GetVersionStr();
            }
        }
        return versionNum;
    }

    /// 获取操作系統名
    internal static string GetSystemName()
    {
        // "all" is the fallback for any platform other than iOS and Android.
        string systemName = "all";
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            systemName = "IOS";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            systemName = "android";
        }
        return systemName;
    }

    /// 获取游戏名
    internal static string GetGameName()
    {
        // Returns a fixed literal, used to initialise gameName and app_name.
        return "魔剑之刃";
    }

    internal static void doSdk(string func)
    {
        // Calls the Android wrapper directly with no platform or null check; LoginCMBI uses the
        // two-argument form only on Android.
        PRIBEVIAWrapperAndroid.doSdk(func);
    }

    internal static void doSdk(string func, string json)
    {
        // Sends the function name and its JSON argument text straight to the Android wrapper.
        PRIBEVIAWrapperAndroid.doSdk(func, json);
    }
}
