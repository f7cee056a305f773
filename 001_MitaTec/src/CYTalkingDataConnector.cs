/*
 * Sends login and payment events by packing the arguments into a JSON object and passing its text,
 * with a command name, to PRIBEVIAConnector.doSdk. OnRegister and OnCreateRole take no action.
 */
using UnityEngine;
using LitJson;
/// <summary>
/// talkingdata sdk bind
/// </summary>

public class CYTalkingDataConnector
{
    #region start register sdk
    /// <summary>
    /// 注册
    /// </summary>
    /// <param name="account"></param>
    public static void OnRegister(string account)
    {
    }
    /// <summary>
    /// 登陆
    /// </summary>
    /// <param name="account"></param>
    public static void OnLogin(string account)
    {
        // The login event carries a single account field under the talkingLogin command.
        JsonData data = new JsonData();
        data["account"] = account;
        PRIBEVIAConnector.doSdk("talkingLogin",data.ToJson());
    }
    #endregion

    #region pay sdk
    public static void OnPay(string account, string orderId, int amount, string currencyType, string payType)
    {
         JsonData data = new JsonData();
        data["account"] = account;
        data["orderId"] = orderId;
        // amount is stored as a JSON number while the other fields are strings, so 100 serializes
        // as 100, not "100".
        data["amount"] = amount;
        data["currencyType"] = currencyType;
        data["payType"] = payType;     
        PRIBEVIAConnector.doSdk("talkingPay",data.ToJson());
    }
    #endregion

    #region role create sdk

    public static void OnCreateRole(string name)
    {
    }

    #endregion
}
