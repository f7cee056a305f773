/*
 * Keeps the Data_Unit rows in a DataDictionaryMgr2 and fills them from a file. Load picks the
 * binary reader when BinaryTable.IsValid accepts the file's absolute path and the DBC text reader
 * otherwise; the count and id lookups read straight from that manager.
 */
namespace MitaTec
{

    public sealed class DataUnitProvider
    {
        private DataDictionaryMgr2<Data_Unit> m_Data_UnitMgr = new DataDictionaryMgr2<Data_Unit>();

        public void Load(string file)
        {
            // Only the validity check uses the path from HomePath.GetAbsolutePath; both readers
            // are given the path exactly as passed in.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_Data_UnitMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_Data_UnitMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        // 清空所有数据
        public void Clear()
        {
            this.m_Data_UnitMgr.Clear();
        }

        public DataDictionaryMgr2<Data_Unit> Data_UnitMgr
        {
            get
            {
                return this.m_Data_UnitMgr;
            }
        }

        // 获  取数据数量
        public int GetData_UnitCount()
        {
            return this.m_Data_UnitMgr.GetDataCount();
        }

        // 按ID获  取数据
        public Data_Unit GetData_Unit(int id)
        {
            return this.m_Data_UnitMgr.GetDataById(id);
        }
    }
}
