/// <summary>
/// Corps management views, where the member view is 0 and therefore the default.
/// </summary>
public enum UICorpsMonitorMgrType
{
    TYPE_MemberMgr = 0,            // 成员管理

    TYPE_Application,              // 申请列表
}
