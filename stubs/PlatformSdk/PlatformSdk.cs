// Stand-in for the platform SDK (sign-in, billing, analytics, voice) that the game reaches through AndroidJavaClass("com.ixrinia.mrd.df.Payment").CallStatic("jniCall", func, json).
// It answers on the engine side the way the native SDK does (SendMessage to the connector on GfxGameRoot): init over, device info, login with an account made from the device id
// (and an order id), logout, account switch (logout, then the device's next account), goods from the payment table, every payment unpaid unless a test's own call
// sets PaymentPaid; analytics calls are logged.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class PlatformSdk
{
    public const string SdkJavaClass = "com.ixrinia.mrd.df.Payment";
    public const string ReceiverObject = "GfxGameRoot";

    /// <summary>
    /// Payment answer. Always false (unpaid) unless a test sets it.
    /// </summary>
    public static bool PaymentPaid = false;

    /// <summary>
    /// The device id the login account is made from.
    /// </summary>
    public static string DeviceId = Environment.MachineName;

    /// <summary>
    /// Every call the game made, as "func json" (for tests and the log).
    /// </summary>
    public static readonly List<string> Calls = new List<string>();

    public static void Install()
    {
        AndroidJavaBridge.OnCallStatic = OnCallStatic;
    }

    public static void Uninstall()
    {
        if (AndroidJavaBridge.OnCallStatic == (AndroidJavaBridge.StaticCallHandler)OnCallStatic)
            AndroidJavaBridge.OnCallStatic = null;
    }

    /// <summary>
    /// The device's hardware name and channel that getDeviceInfo answers.
    /// </summary>
    public static string DeviceName = Environment.OSVersion.VersionString;
    public static string ChannelId = "orange";

    /// <summary>
    /// How many times the account was switched (doChangeAccount): each switch signs in as another account of the device.
    /// </summary>
    public static int AccountIndex = 0;

    public static string AccountId
    {
        get { return "dev_" + DeviceId + (AccountIndex > 0 ? "_" + AccountIndex : string.Empty); }
    }

    private static object OnCallStatic(string className, string methodName, object[] args, Type returnType)
    {
        if (className != SdkJavaClass || methodName != "jniCall" || args.Length < 1)
        {
            Debug.Log("PlatformSdk: not handled " + className + "." + methodName);
            return null;
        }
        string func = Convert.ToString(args[0]);
        string json = args.Length > 1 ? Convert.ToString(args[1]) : string.Empty;
        lock (Calls)
            Calls.Add(func + " " + json);
        switch (func)
        {
            case "doInitSDK":
                Send("OnInitSDKOver", "{\"state_code\":0}");
                break;
            case "doLogin":
            case "loginClick":
                Login();
                break;
            case "startLogout":
                Send("OnUserLogout", "{\"state_code\":0}");
                break;
            case "doChangeAccount":
                // the SDK signs the old account out, then another one in
                Send("OnUserLogout", "{\"state_code\":0}");
                AccountIndex++;
                Login();
                break;
            case "getDeviceInfo":
                Send("OnGetDeviceInfo", "{\"hardwarename\":" + Quote(DeviceName) + ",\"ip\":\"127.0.0.1\",\"channelid\":" + Quote(ChannelId) + ",\"deviceid\":" + Quote(DeviceId) + "}");
                break;
            case "mbiGameEvent":
            case "talkingLogin":
            case "talkingPay":
                Debug.Log("PlatformSdk: analytics " + func + " " + json);
                break;
            case "getUniqueIdentifier":
                Send("OnGetUniqueIdentifier", DeviceId);
                break;
            case "checkAppUpdate":
                Send("OnAppUpdatePass", "{\"state_code\":0}");
                break;
            case "getGoodListResult":
                Send("OnReqPaymentGoodsListSuccessedGoodsInfo", GoodsList());
                break;
            case "buyItem":
            case "startPaymentWithRoleID":
            case "startPaymentWithGroupID":
                if (PaymentPaid)
                    Send("OnpaymentSuccessedOrderInfo", "{\"state_code\":0,\"data\":" + Quote(json) + "}");
                else
                    Send("OnpaymentFailedOrderInfo", "{\"state_code\":1,\"msg\":\"unpaid\",\"data\":" + Quote(json) + "}");
                break;
            default:
                PlatformSdkVoice.Answer(func, json, Send);
                break;
        }
        return null;
    }

    // The login answer: the account, its token and the order id its orders carry.
    private static void Login()
    {
        Send("OnUserLoginSuccessWithVerifyData", "{\"uid\":\"" + AccountId + "\",\"token\":\"" + AccountId + "\",\"oid\":\"order_" + AccountId + "\",\"state_code\":0}");
    }

    /// <summary>
    /// The goods list answer: {"state_code":0,"data":"{...}{...}"}, one object per row of the payment table.
    /// </summary>
    public static string GoodsList()
    {
        StringBuilder goods = new StringBuilder();
        foreach (KeyValuePair<int, object> pair in MitaTec.PaymentConfigProvider.Instance.PaymentConfigMgr.GetData())
        {
            MitaTec.PaymentConfig cfg = pair.Value as MitaTec.PaymentConfig;
            if (cfg == null)
                continue;
            goods.Append("{\"goodsId\":\"").Append(cfg.Id)
                .Append("\",\"goodsName\":\"").Append(cfg.Name)
                .Append("\",\"goodsDescribe\":\"").Append(cfg.Name)
                .Append("\",\"goodsIcon\":\"\",\"goodsNumber\":\"").Append(cfg.Number)
                .Append("\",\"goodsRegisterId\":\"").Append(cfg.RegisterId)
                .Append("\",\"goodsPrice\":\"").Append(cfg.Price.ToString(System.Globalization.CultureInfo.InvariantCulture))
                .Append("\",\"type\":").Append(cfg.Type).Append("}");
        }
        return "{\"state_code\":0,\"data\":" + Quote(goods.ToString()) + "}";
    }

    private static string Quote(string s)
    {
        return "\"" + (s ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }

    private static void Send(string method, string msg)
    {
        GameObject go = GameObject.Find(ReceiverObject);
        if (go == null)
        {
            Debug.Log("PlatformSdk: no " + ReceiverObject + " for " + method);
            return;
        }
        go.SendMessage(method, msg, SendMessageOptions.DontRequireReceiver);
    }
}
