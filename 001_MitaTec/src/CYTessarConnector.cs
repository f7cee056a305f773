using UnityEngine;
using MitaTec;

/// <summary>
/// 外挂运营重力测试和区域分析运营正式版SDK接口
/// </summary>
public class CYTessarConnector
{
    /// <summary>
    /// Holds no state. proj and exceptionExtra are empty static stubs, so anything passed to them
    /// goes nowhere.
    /// </summary>
    public CYTessarConnector()
    {
    }

    /// <summary>
    /// 项目信息
    /// </summary>
    /// <param name="proj_t">项目名称</param>
    /// <param name="channel_t">渠道名称</param>
    /// <param name="version_t">版本名称</param>
    static public void proj(string proj_t, string channel_t, string version_t)
    {
    }

    /// <summary>
    /// 外挂开放接口--程序奔溃上报接口
    /// </summary>
    /// <param name="crashName">奔溃信息</param>
    /// <param name="crashReason">奔溃原因</param>
    /// <param name="crashStack">调用堆栈</param>
    static public void exceptionExtra(string crashName,string crashReason ,string crashStack)
    {
    }

}
