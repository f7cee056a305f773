/*
 * Numbered explicitly; none is 0, so an unset value reads none.
 */
namespace MitaTec
{
    /// <summary>
    /// 静态资源缓存表(StaticResCacheData)里一条缓存数据的种类
    /// </summary>
    public enum ResCacheType
    {
        none = 0,
        level = 1,
    }
}
