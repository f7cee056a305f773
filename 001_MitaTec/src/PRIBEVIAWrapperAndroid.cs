using System;
using System.Runtime.InteropServices;
using UnityEngine;
using MitaTec;
using LitJson;
public class PRIBEVIAWrapperAndroid : ICYMGPlatformWrapper
{
    private const string SDK_JAVA_CLASS = "com.ixrinia.mrd.df.Payment";

    private PRIBEVIAConnector m_ConnectorRef;

    // constructions
    public PRIBEVIAWrapperAndroid(PRIBEVIAConnector connector)
    {
        this.m_ConnectorRef = connector;
    }

    // implemented methods in PRIBEVIAWrapper
    public void initPRIBEVIA()
    {
        doSdk("doInitSDK", string.Empty);
    }

    public void releasePRIBEVIA()
    {
        doSdk("doAppExit");
    }
    public void onStart(string appId, string channelId)
    {
        JsonData data = new JsonData();
        data["appId"] = appId;
        data["channelId"] = channelId;
        doSdk("onStart", data.ToJson());
    }
    public void onEventActionID(string eventID)
    {
        try
        {
            if (null != eventID)
                LogicForGfxThread.LogicLog("onEventActionID eventid is string : {0}", eventID is string);
            else
                LogicForGfxThread.LogicLog("onEventActionID eventid is null");
            PRIBEVIAConnector.doSdk("mbiGameEvent", eventID);
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }
    public void setAccountId(string accountId)
    {
        JsonData data = new JsonData();
        data["accountId"] = accountId;
        doSdk("setAccountId", data.ToJson());
    }

    public void setServer(string server)
    {
        JsonData data = new JsonData();
        data["server"] = server;
        doSdk("setServer", data.ToJson());
    }

    public void setRoleId(string roleId)
    {
        JsonData data = new JsonData();
        data["roleId"] = roleId;
        doSdk("setRoleId", data.ToJson());
    }

    public void setRoleName(string roleName)
    {
        JsonData data = new JsonData();
        data["roleName"] = roleName;
        doSdk("setRoleName", data.ToJson());
    }

    public void setLevel(int level)
    {
        JsonData data = new JsonData();
        data["level"] = level;
        doSdk("setLevel", data.ToJson());
    }

    public void setUserID(string userID)
    {
        JsonData data = new JsonData();
        data["userID"] = userID;
        doSdk("setUserID", data.ToJson());
    }

    public void loginClick()
    {
        doSdk("loginClick");
    }

    public void onLogin()
    {
        doSdk("onLogin");
    }

    public void registerClick()
    {
        doSdk("registerClick");
    }

    public void onRegister()
    {
        doSdk("onRegister");
    }

    public void chargeClick()
    {
        doSdk("chargeClick");
    }

    public void getUniqueIdentifier()
    {
        doSdk("getUniqueIdentifier");
    }

    public void showToolBar()
    {
        doSdk("showToolBar");
    }

    public void hideToolBar()
    {
        doSdk("hideToolBar");
    }

    public void setDebugMode(bool nFlag)
    {
        JsonData data = new JsonData();
        data["nFlag"] = nFlag;
        doSdk("setDebugMode", data.ToJson());
    }

    public void enterUserCenter()
    {
        doSdk("enterUserCenter");
    }

    public void showCallCenter()
    {
        if (GameConfig.IsChannelRalvilor())
        {
            JsonData customData = new JsonData();

            ulong uuid = LobbyClient.Instance.CurrentRole.Guid;
            customData["mUID"] = LobbyClient.Instance.AccountInfo.OId;
            customData["roleId"] = uuid.ToString();
            customData["roleName"] = LobbyClient.Instance.CurrentRole.Nickname;
            customData["groupId"] = NormLog.Instance.ServerId.ToString();
            customData["serverName"] = NormLog.Instance.ServerName;
            customData["level"] = LobbyClient.Instance.CurrentRole.Vip.ToString();
            doSdk("showRalvilorCallCenter", customData.ToJson());
        }
        else
        {
            JsonData data = new JsonData();

            ulong uuid = LobbyClient.Instance.CurrentRole.Guid;

            data["mUID"] = NormLog.Instance.Userid;
            data["roleId"] = uuid.ToString();
            data["serverName"] = NormLog.Instance.ServerName;
            data["gameName"] = PRIBEVIAConnector.GetGameName();
            doSdk("showCallCenter", data.ToJson());
        }
    }

    public void showRechargeRecord()
    {
        doSdk("showRechargeRecord");
    }

    public void checkAppUpdate()
    {
        doSdk("checkAppUpdate");
    }

    public void startLogin(bool autoLogin)
    {
        JsonData data = new JsonData();
        data["bool"] = autoLogin;
        doSdk("doLogin", data.ToJson());
    }

    public void startLogout()
    {
        doSdk("startLogout");
    }

    public void startPaymentWithGoodInfo(PRIBEVIAPayGoodInfo goodInfo)
    {
        doSdk("buyItem", goodInfo.ToJson());
    }

    public void startPaymentWithRoleID(string roleID, string groupID)
    {
        JsonData data = new JsonData();
        data["roleID"] = roleID;
        data["groupID"] = groupID;
        doSdk("startPaymentWithRoleID", data.ToJson());
    }

    public void startPaymentWithGroupID(string roleID, string groupID)
    {
        JsonData data = new JsonData();
        data["roleID"] = roleID;
        data["groupID"] = groupID;
        doSdk("startPaymentWithGroupID", data.ToJson());
    }

    public void reqPaymentGoodsList()
    {
        doSdk("getGoodListResult");
    }

    public void onLoginBillingSuccess(string accountId)
    {
        JsonData data = new JsonData();
        data["accountId"] = accountId;
        doSdk("onLoginBillingSuccess", data.ToJson());
    }
    public static void addShortCut()
    {
        doSdk("doAddShorCut");
    }
    public static void sendBilingdata(string accountId)
    {
        JsonData data = new JsonData();
        data["accountId"] = LobbyClient.Instance.AccountInfo.OId;
        doSdk("sendBilingdata", data.ToJson());
    }
    public static void doChangeAccount()
    {
        //调用该方法切换账号   retrun void
        doSdk("doChangeAccount", string.Empty);
    }
    public void commitExtendData(PRIBEVIAExtendData extendData)
    {
        doSdk("submitExtendData", extendData.ToJson());
    }
    public void getDeviceInfo(string action_sign)
    {
        JsonData data = new JsonData();
        data["actionSign"] = action_sign;
        doSdk("getDeviceInfo", data.ToJson());
    }
    public void onGamePause(int paused)
    {
    }

    public void OnCallResult(string jsonstr)
    {
        try
        {
#if UNITY_ANDROID
            Debug.Log("OnCallResult - OnCallResult message: jsonstr=" + jsonstr);
            LogicForGfxThread.LogicLog("OnCallResult - OnCallResult message: jsonstr={0}", jsonstr);
            JsonData mJD = JsonMapper.ToObject(jsonstr);
            string func = (string)mJD["func"];
            Debug.Log("----OnCallResult1 func----" + func);
            string data = (string)mJD["json"];
            Debug.Log("----OnCallResult2 json----" + data);
            if (func.Equals("onLogin"))
            {
                Debug.Log("----OnCallResult  onLogin ----" + data);
                JsonData dataJd = JsonMapper.ToObject(data);
                string deviceId = (string)dataJd["deviceid"];
                string gameVersion = PRIBEVIAConnector.GetVersionNum();
                string sytemName = PRIBEVIAConnector.GetSystemName();
                m_ConnectorRef.OnUserLoginSuccessWithVerifyData(data);
            }
            else if (func.Equals("onPay"))
            {
                Debug.Log("----OnCallResult  onPay ----" + data);
            }
            else if (func.Equals("onLogout"))
            {
                Application.Quit();
                Debug.Log("----OnCallResult  onLogout ----" + data);
            }

            else if (func.Equals("getChannelName"))
            {
                Debug.Log("----OnCallResult  getChannelName ----" + data);
                JsonData dataJd = JsonMapper.ToObject(data);

                string channelname = (string)dataJd["channelname"];
            }
            else if (func.Equals("getDeviceInfo"))
            {
                Debug.Log("----OnCallResult  getDeviceInfo ----" + data);
                m_ConnectorRef.OnGetDeviceInfo(data);
            }else if (func.Equals("initSDKOver"))
            {
                Debug.Log("----OnCallResult  initSDKOver ----" + data);
                GameObject go = GameObject.Find("GfxGameRoot");
                if (null != go)
                {
                    GameLogic.OnInitSDKOver();
                }
            }else if (func.Equals("onInitMBIOver"))
            {
                Debug.Log("----OnCallResult  onInitMBIOver ----" + data);
                GameLogic.BeginPushGameevent();
            }
            else if (func.Equals("onGoodListResult"))
            {
                LogicForGfxThread.EventForGfx.Publish("ge_on_goodlist_result", "recharge", data);
                Debug.LogError("----OnCallResult onGoodListResult " + data);
            }
            else if (func.Equals("onChangeAccount"))
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null!=role)
                {
                    role.FightingScore = 0;
                }
                LogicForGfxThread.PublishLogicEvent("ge_return_to_login", "game");
            }
#endif
        }
        catch (System.Exception e)
        {
            Debug.Log(
                string.Format(
                    "Exception:{0}\n{1}",
                    e.Message,
                    e.StackTrace));
        }
    }

    /// <summary>
    /// 应用宝角色信息统计
    /// </summary>
    /// <param name="role_id"></param>
    /// <param name="level"></param>
    /// <param name="role_name"></param>
    /// <param name="rarty_name"></param>
    /// <param name="vip_level"></param>
    public void onUploadRoleInfo(
        UInt64 role_id, int level, string role_name, string rarty_name, int vip_level)
    {
        JsonData data = new JsonData();
        data["role_id"] = role_id.ToString();
        data["level"] = level;
        data["role_name"] = role_name;
        data["rarty_name"] = rarty_name;
        data["vip_level"] = vip_level;
        data["server_id"] = NormLog.Instance.ServerId.ToString();
        data["server_name"] = NormLog.Instance.ServerName;
        doSdk("tjUploadRole", data.ToJson());
    }

    /// <summary>
    /// 统计玩家升级
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="level"></param>
    /// <param name="role_id"></param>
    /// <param name="role_name"></param>
    public void onRoleLevelUp(string uid, int level, ulong role_id, string role_name)
    {
        JsonData data = new JsonData();
        data["uid"] = uid;
        data["server_id"] = NormLog.Instance.ServerId.ToString();
        data["level"] = level;
        data["role_id"] = role_id.ToString();
        data["role_name"] = role_name;
        data["server_name"] = NormLog.Instance.ServerName;
        doSdk("tjLevelUp", data.ToJson());
    }

    /// <summary>
    /// 统计玩家创角
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="role_id"></param>
    /// <param name="role_name"></param>
    public void onCreateRole(string uid, ulong role_id, string role_name)
    {
        JsonData data = new JsonData();
        data["uid"] = uid;
        data["role_id"] = role_id.ToString();
        data["server_id"] = NormLog.Instance.ServerId.ToString();
        data["role_name"] = role_name;
        data["server_name"] = NormLog.Instance.ServerName;
        doSdk("tjcreateRole", data.ToJson());
    }

    /// <summary>
    /// 统计玩家登陆
    /// </summary>
    /// <param name="accountId"></param>
    public void onLoginGame(string accountId)
    {
        JsonData data = new JsonData();
        data["uid"] = accountId;
        data["server_id"] = NormLog.Instance.ServerId.ToString();
        doSdk("tjLogin", data.ToJson());
    }

    public static void doSdk(string func)
    {
        onFuncCall("jniCall", func, string.Empty);
    }
    public static void doSdk(string func, string json)
    {
        onFuncCall("jniCall", func, json);
    }

    public static void onFuncCall(string func, params object[] args)
    {
        string debugLog = "Unity3D onFuncCall calling..." + func + " | ";
        for (int i = 0; i < args.Length; ++i)
        {
            debugLog += args[i].ToString() + " | ";
        }
        Debug.Log(debugLog);
        MitaTec.LogicForGfxThread.LogicLog(debugLog);

        using (AndroidJavaClass cls = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            cls.CallStatic(func, args);
        }
    }

    static internal void orderPatchForYYB(string uid)
    {
        JsonData data = new JsonData();
        data["uid"] = uid;
        doSdk("orderPatchForYYB", data.ToJson());
    }

    static internal void ppsEnterGameData(string serverid)
    {
        JsonData data = new JsonData();
        data["serverId"] = serverid;
        doSdk("enterGame", data.ToJson());

        JsonData data2 = new JsonData();
        data2["accountId"] = LobbyClient.Instance.AccountInfo.OId;
        data2["roleId"] = LobbyClient.Instance.CurrentRole.Guid.ToString();
        data2["serverId"] = LobbyClient.Instance.WorldId.ToString();
        data2["roleLevel"] = LobbyClient.Instance.CurrentRole.Vip.ToString();
        data2["roleName"] = LobbyClient.Instance.CurrentRole.Nickname;
        doSdk("sendBilingdata", data2.ToJson());
    }
}
