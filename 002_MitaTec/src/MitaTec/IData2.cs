/*
 * Contract for table rows that can come from a text table or a binary table, keyed by GetId, with
 * AddToBinary as the way a binary table is built.
 */
namespace MitaTec
{
    /// <summary>
    /// 可从文本表(DBC)或二进制表(BinaryTable)读取的数据行。AddToBinary 写入的记录须能由
    /// CollectDataFromBinary 原样读回。
    /// </summary>
    public interface IData2
    {
        bool CollectDataFromDBC(DBC_Row node);
        bool CollectDataFromBinary(BinaryTable table, int index);
        void AddToBinary(BinaryTable table);
        int GetId();
    }
}
