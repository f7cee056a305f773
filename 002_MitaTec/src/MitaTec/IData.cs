/*
 * Contract for table rows loaded from text tables only, keyed by GetId.
 */
namespace MitaTec
{
    /// <summary>
    /// 只从文本表(DBC)读取的数据行
    /// </summary>
    public interface IData
    {
        bool CollectDataFromDBC(DBC_Row node);
        int GetId();
    }
}
