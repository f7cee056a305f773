/*
 * Implements ICYMGPlatformWrapper for iOS by binding each SDK operation to a native function
 * linked into the app, with most public methods forwarding their arguments unchanged. A few adapt
 * the call: startLogin and startLogout use the delegate variants of the native entry points, and
 * showCallCenter builds a JSON payload for one channel and sends it through the generic
 * _customCall. commitExtendData pushes single fields through the setters before sending the whole
 * record. OnCallResult and the role statistics methods at the end take no action on this platform.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using MitaTec;
using LitJson;
public class PRIBEVIAWrapperIOS : ICYMGPlatformWrapper
{
    /// <summary>
    /// Connector passed in at construction; it is assigned only there and kept for the wrapper's
    /// lifetime.
    /// </summary>
    private PRIBEVIAConnector m_ConnectorRef;

    /// <summary>
    /// The "__Internal" library name makes the runtime look the symbol up in native code linked
    /// into the app itself. Each EntryPoint must match an exported C function name exactly, or the
    /// call throws EntryPointNotFoundException at runtime.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_onStart")]
    private static extern void _onStart(string appId, string channelId);

    [DllImport("__Internal", EntryPoint = "_onEventActionID")]
    private static extern void _onEventActionID(string eventID);

    [DllImport("__Internal", EntryPoint = "_setAccountId")]
    private static extern void _setAccountId(string accountId);

    [DllImport("__Internal", EntryPoint = "_setServer")]
    private static extern void _setServer(string server);

    [DllImport("__Internal", EntryPoint = "_setRoleId")]
    private static extern void _setRoleId(string roleId);

    [DllImport("__Internal", EntryPoint = "_setRoleName")]
    private static extern void _setRoleName(string roleName);

    /// <summary>
    /// Level crosses as a native int, not as text, so the native signature must take an int.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_setLevel")]
    private static extern void _setLevel(int level);

    [DllImport("__Internal", EntryPoint = "_setUserID")]
    private static extern void _setUserID(string userID);

    [DllImport("__Internal", EntryPoint = "_loginClick")]
    private static extern void _loginClick();

    [DllImport("__Internal", EntryPoint = "_onLogin")]
    private static extern void _onLogin();

    [DllImport("__Internal", EntryPoint = "_registerClick")]
    private static extern void _registerClick();

    [DllImport("__Internal", EntryPoint = "_onRegister")]
    private static extern void _onRegister();

    [DllImport("__Internal", EntryPoint = "_chargeClick")]
    private static extern void _chargeClick();

    [DllImport("__Internal", EntryPoint = "_getUniqueIdentifier")]
    private static extern void _getUniqueIdentifier();

    [DllImport("__Internal", EntryPoint = "_initPRIBEVIA")]
    private static extern void _initPRIBEVIA();

    [DllImport("__Internal", EntryPoint = "_releasePRIBEVIA")]
    private static extern void _releasePRIBEVIA();

    [DllImport("__Internal", EntryPoint = "_showToolBar")]
    private static extern void _showToolBar();

    [DllImport("__Internal", EntryPoint = "_hideToolBar")]
    private static extern void _hideToolBar();

    /// <summary>
    /// By default P/Invoke marshals bool as a four-byte integer, so the native parameter must be
    /// declared with a matching width.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_setDebugMode")]
    private static extern void _setDebugMode(bool nFlag);

    [DllImport("__Internal", EntryPoint = "_enterUserCenter")]
    private static extern void _enterUserCenter();

    [DllImport("__Internal", EntryPoint = "_showCallCenter")]
    private static extern void _showCallCenter();

    [DllImport("__Internal", EntryPoint = "_showRechargeRecord")]
    private static extern void _showRechargeRecord();

    [DllImport("__Internal", EntryPoint = "_checkAppUpdate")]
    private static extern void _checkAppUpdate();

    /// <summary>
    /// Three login entry points are bound; the public startLogin below calls only the delegate
    /// variant, passing its autoLogin flag.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_startLogin")]
    private static extern void _startLogin();

    [DllImport("__Internal", EntryPoint = "_startLoginWithAuto")]
    private static extern void _startLoginWithAuto(bool autoLogin);

    [DllImport("__Internal", EntryPoint = "_startLoginWithDelegate")]
    private static extern void _startLoginWithDelegate(bool autoLogin);

    [DllImport("__Internal", EntryPoint = "_startLogout")]
    private static extern void _startLogout();

    [DllImport("__Internal", EntryPoint = "_startLogoutWithDelegate")]
    private static extern void _startLogoutWithDelegate();

    [DllImport("__Internal", EntryPoint = "_startPaymentWithGoodInfo")]
    private static extern void _startPaymentWithGoodInfo(string goodInfoMsg);

    [DllImport("__Internal", EntryPoint = "_startPaymentWithRoleID")]
    private static extern void _startPaymentWithRoleID(string roleID, string groupID);

    [DllImport("__Internal", EntryPoint = "_startPaymentWithGroupID")]
    private static extern void _startPaymentWithGroupID(string roleID, string groupID);

    [DllImport("__Internal", EntryPoint = "_reqPaymentGoodsList")]
    private static extern void _reqPaymentGoodsList();

    /// <summary>
    /// Generic entry point: the first argument names the operation, taken from CustomCallName, and
    /// the second carries its parameters as a JSON string.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_customCall")]
    private static extern void _customCall(string name, string param);

    [DllImport("__Internal", EntryPoint = "_onLoginBillingSuccess")]
    private static extern void _onLoginBillingSuccess(string accountId);

    [DllImport("__Internal", EntryPoint = "_addShortCut")]
    private static extern void _addShortCut();

    [DllImport("__Internal", EntryPoint = "_commitExtendData")]
    private static extern void _commitExtendData(string dataMsg);

    [DllImport("__Internal", EntryPoint = "_getDeviceInfo")]
    private static extern void _getDeviceInfo(string action_sign);

    [DllImport("__Internal", EntryPoint = "_onGamePause")]
    private static extern void _onGamePause(int paused);

    /// <summary>
    /// Operation names passed as the first argument of _customCall; the values are sent as-is, so
    /// changing one changes what the native code receives.
    /// </summary>
    private class CustomCallName
    {
        public const String ShowRalvilorCallCenter = "showRalvilorCallCenter";
    }
    public PRIBEVIAWrapperIOS(PRIBEVIAConnector connector)
    {
        m_ConnectorRef = connector;
    }
    public void initPRIBEVIA()
    {
        _initPRIBEVIA();
    }

    public void releasePRIBEVIA()
    {
        _releasePRIBEVIA();
    }
    public void onStart(string appId, string channelId)
    {
        _onStart(appId, channelId);
    }
    public void onEventActionID(string eventID)
    {
        _onEventActionID(eventID);
    }
    public void setAccountId(string accountId)
    {
        _setAccountId(accountId);
    }

    public void setServer(string server)
    {
        _setServer(server);
    }

    public void setRoleId(string roleId)
    {
        _setRoleId(roleId);
    }

    public void setRoleName(string roleName)
    {
        _setRoleName(roleName);
    }

    public void setLevel(int level)
    {
        _setLevel(level);
    }

    public void setUserID(string userID)
    {
        _setUserID(userID);
    }

    public void loginClick()
    {
        _loginClick();
    }

    public void onLogin()
    {
        _onLogin();
    }

    public void registerClick()
    {
        _registerClick();
    }

    public void onRegister()
    {
        _onRegister();
    }

    public void chargeClick()
    {
        _chargeClick();
    }

    public void getUniqueIdentifier()
    {
        _getUniqueIdentifier();
    }

    public void showToolBar()
    {
        _showToolBar();
    }

    public void hideToolBar()
    {
        _hideToolBar();
    }

    public void setDebugMode(bool nFlag)
    {
        _setDebugMode(nFlag);
    }

    public void enterUserCenter()
    {
        _enterUserCenter();
    }

    public void showCallCenter()
    {
        // The Ralvilor channel sends role and server details as JSON through _customCall, and any
        // other channel opens the call center with no data. This branch reads CurrentRole and
        // AccountInfo without null checks, so it needs a logged-in role.
        if (GameConfig.IsChannelRalvilor())
        {
            // All payload fields are JSON strings: numeric values such as Guid, WorldId, ServerId
            // and Vip are converted with ToString, so a Guid of 42 is sent as "42", not 42.
            JsonData customData = new JsonData();
            ulong uuid = LobbyClient.Instance.CurrentRole.Guid;
            customData["mUID"] = LobbyClient.Instance.AccountInfo.OId;
            customData["roleId"] = uuid.ToString();
            customData["roleName"] = LobbyClient.Instance.CurrentRole.Nickname;
            // groupId comes from LobbyClient.WorldId while serverId comes from NormLog.ServerId;
            // the two are read from different sources.
            customData["groupId"] = LobbyClient.Instance.WorldId.ToString();
            customData["serverId"] = NormLog.Instance.ServerId.ToString();
            customData["serverName"] = NormLog.Instance.ServerName;
            // level carries the role's Vip value, not a character level.
            customData["level"] = LobbyClient.Instance.CurrentRole.Vip.ToString();
            // remark is always present as an empty string, so the key exists in the JSON even with
            // no content.
            customData["remark"] = String.Empty;
            _customCall(CustomCallName.ShowRalvilorCallCenter, customData.ToJson());
        }
        else
        {
            // Other channels make the no-argument native call, so no role or account data is read
            // and no logged-in role is needed.
            _showCallCenter();
        }
    }

    public void showRechargeRecord()
    {
        _showRechargeRecord();
    }

    public void checkAppUpdate()
    {
        _checkAppUpdate();
    }

    public void startLogin(bool autoLogin)
    {
        // The autoLogin flag goes to the delegate variant; _startLogin and _startLoginWithAuto are
        // not reached on this path.
        _startLoginWithDelegate(autoLogin);
    }

    public void startLogout()
    {
        _startLogoutWithDelegate();
    }

    public void startPaymentWithGoodInfo(PRIBEVIAPayGoodInfo goodInfo)
    {
        // goodInfo is serialized before the call, so a null argument throws NullReferenceException
        // in managed code and nothing reaches native code.
        _startPaymentWithGoodInfo(goodInfo.ToJson());
    }

    /// <summary>
    /// Both payment variants send the same two strings; only the native entry point differs.
    /// </summary>
    public void startPaymentWithRoleID(string roleID, string groupID)
    {
        _startPaymentWithRoleID(roleID, groupID);
    }

    public void startPaymentWithGroupID(string roleID, string groupID)
    {
        _startPaymentWithGroupID(roleID, groupID);
    }

    public void reqPaymentGoodsList()
    {
        _reqPaymentGoodsList();
    }

    public void onLoginBillingSuccess(string accountId)
    {
        _onLoginBillingSuccess(accountId);
    }

    public void addShortCut()
    {
        _addShortCut();
    }

    public void commitExtendData(PRIBEVIAExtendData extendData)
    {
        // Each field is first pushed through its own setter, which calls native code at once, and
        // the whole record follows as JSON in the last step, so the native side has the single
        // values before the combined record arrives.
        this.setAccountId(extendData.account);
        this.setServer(extendData.serverId);
        this.setRoleName(extendData.roleName);
        this.setRoleId(extendData.roleId);
        this.setLevel(extendData.roleLevel);
        // extendData.account feeds setAccountId while extendData.accountId feeds setUserID; keep
        // this pairing when renaming fields.
        this.setUserID(extendData.accountId);

        _commitExtendData(extendData.ToJson());
    }

    public void getDeviceInfo(string action_sign)
    {
        _getDeviceInfo(action_sign);
    }

    public void onGamePause(int paused)
    {
        _onGamePause(paused);
    }

    /// <summary>
    /// Takes no action: jsonstr is neither parsed nor forwarded, so no result reaches
    /// m_ConnectorRef through this method.
    /// </summary>
    public void OnCallResult(string jsonstr)
    {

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

    }

    /// <summary>
    /// 统计玩家升级
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="level"></param>
    /// <param name="role_id"></param>
    /// <param name="role_name"></param>
    public void onRoleLevelUp(string uid, int level, UInt64 role_id, string role_name)
    {

    }

    /// <summary>
    /// 统计玩家创角
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="role_id"></param>
    /// <param name="role_name"></param>
    public void onCreateRole(string uid, UInt64 role_id, string role_name)
    {

    }

    /// <summary>
    /// 统计玩家登陆
    /// </summary>
    /// <param name="uid"></param>
    public void onLoginGame(string uid)
    {
    }
}
