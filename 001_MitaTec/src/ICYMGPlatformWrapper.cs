/// <summary>
/// Calls the game makes into the ICYMG platform layer. Every member returns void, and OnCallResult
/// takes a JSON string. onStart takes the app and channel ids, and the setters pass account,
/// server, role, name and level. Login and register each have a click call and a completion call,
/// while charge has only a click call. Payment can start from a PRIBEVIAPayGoodInfo or from role
/// and group ids. The role event calls take the role id as a ulong.
/// </summary>
public interface ICYMGPlatformWrapper
{
    // cymg初始化接口
    void onStart(string appId, string channelId);

    void onEventActionID(string eventID);

    void setAccountId(string accountId);
    void setServer(string server);
    void setRoleId(string roleId);
    void setRoleName(string roleName);
    void setLevel(int level);

    void setUserID(string userID);

    //UI 界面

    void loginClick();
    void onLogin();
    void registerClick();
    void onRegister();
    void chargeClick();

    void getUniqueIdentifier();

    void initPRIBEVIA();
    void releasePRIBEVIA();


    void showToolBar();
    void hideToolBar();
    void setDebugMode(bool nFlag);
    //android only
    void enterUserCenter();
    void showCallCenter();
    void showRechargeRecord();
    void checkAppUpdate();


    void startLogin(bool autoLogin);
    void startLogout();
    void startPaymentWithGoodInfo(PRIBEVIAPayGoodInfo goodInfo);
    void startPaymentWithRoleID(string roleID, string groupID);
    void startPaymentWithGroupID(string roleID, string groupID);
    void reqPaymentGoodsList();

    void onLoginBillingSuccess(string accountId);

    void commitExtendData(PRIBEVIAExtendData extendData);
    void getDeviceInfo(string action_sign);

    void onGamePause(int paused);
    void OnCallResult(string jsonstr);

    void onUploadRoleInfo(ulong role_id, int level, string role_name, string rarty_name, int vip_level);
    void onRoleLevelUp(string uid, int level, ulong role_id, string role_name);
    void onCreateRole(string uid, ulong role_id, string role_name);
    void onLoginGame(string uid);
}
