/*
 * Holds one scene's NPC-type settings, read either from a DBC text row by column name or from a
 * fixed-size binary record, and written back as a binary record. In the binary path, the bytes of
 * table.Records[index] are copied into NpcTypeRecord, and each of its six Int32 fields is handed
 * to DBCUtil.ExtractInt with the table to get the value. AddToBinary runs the reverse:
 * DBCUtil.SetValue, then StructToBytes, then the record is appended. UIMapNpcTypeProvider keeps
 * the rows in a DataDictionaryMgr2 keyed by GetId and exposes one static shared instance.
 */
using System;
using System.Runtime.InteropServices;

namespace MitaTec
{
    // UIMapNpcType对象
    public sealed class UIMapNpcType : IData2 //配置中为大table
    {
        /// <summary>
        /// Sequential layout keeps the six Int32 fields in declared order with no padding, so a
        /// record is 24 bytes and reads and writes share one byte image; reordering or adding
        /// fields changes the record format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct NpcTypeRecord
        {
            /// <summary>
            /// Each field holds what DBCUtil.SetValue returned for the table, and it is passed back
            /// to DBCUtil.ExtractInt to recover the column value.
            /// </summary>
            internal Int32 SceneId2;
            internal Int32 UIPvPEntrance;
            internal Int32 TrialLobby;
            internal Int32 MainLeft;
            internal Int32 MainRight;
            internal Int32 Corps;
        }

        /// <summary>
        /// GetId returns this value, so GetUIMapNpcType looks rows up by scene id.
        /// </summary>
        public Int32 SceneId;
        public Int32 m_UIPvPEntrance;       //pvp入口npctype
        public Int32 m_TrialLobby;          //试炼大厅npctype
        public Int32 m_MainLeft;
        public Int32 m_MainRight;
        public Int32 m_Corps;

        // 构造函数
        public UIMapNpcType()
        {

        }

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is looked up by header name with 0 as the default argument; the scene id
            // comes from column "sceneid", and the other columns use the field names.
            SceneId = DBCUtil.ExtractNumeric(node, "sceneid", 0);
            m_UIPvPEntrance = DBCUtil.ExtractNumeric(node, "m_UIPvPEntrance", 0);
            m_TrialLobby = DBCUtil.ExtractNumeric(node, "m_TrialLobby", 0);
            m_MainLeft = DBCUtil.ExtractNumeric(node, "m_MainLeft", 0);
            m_MainRight = DBCUtil.ExtractNumeric(node, "m_MainRight", 0);
            m_Corps = DBCUtil.ExtractNumeric(node, "m_Corps", 0);
            return true;

        }

        public bool CollectDataFromBinary(BinaryTable table, Int32 index)
        {
            unsafe
            {
                // index must be a valid position in table.Records, and that record needs at least
                // 24 bytes because it is read whole as the struct.
                NpcTypeRecord record = ExtractBinaryRecord(table, index);
                SceneId = DBCUtil.ExtractInt(table, record.SceneId2, 0);
                m_UIPvPEntrance = DBCUtil.ExtractInt(table, record.UIPvPEntrance, 0);
                m_TrialLobby = DBCUtil.ExtractInt(table, record.TrialLobby, 0);
                m_MainLeft = DBCUtil.ExtractInt(table, record.MainLeft, 0);
                m_MainRight = DBCUtil.ExtractInt(table, record.MainRight, 0);
                m_Corps = DBCUtil.ExtractInt(table, record.Corps, 0);
            }
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            unsafe
            {
                NpcTypeRecord recordBinary = new NpcTypeRecord
                {
                    SceneId2 = DBCUtil.SetValue(table, SceneId, 0),
                    UIPvPEntrance = DBCUtil.SetValue(table, m_UIPvPEntrance, 0),
                    TrialLobby = DBCUtil.SetValue(table, m_TrialLobby, 0),
                    MainLeft = DBCUtil.SetValue(table, m_MainLeft, 0),
                    MainRight = DBCUtil.SetValue(table, m_MainRight, 0),
                    Corps = DBCUtil.SetValue(table, m_Corps, 0),
                };

                // Appending places this row at the next index of table.Records, the index
                // CollectDataFromBinary later reads it from.
                Byte[] bytesRecord = StructToBytes(recordBinary);
                table.Records.Add(bytesRecord);
            }
        }

        public Int32 GetId()
        {
            return SceneId;
        }

        private unsafe NpcTypeRecord ExtractBinaryRecord(BinaryTable table, Int32 recordIndex)
        {
            // fixed pins the byte array so its address stays valid during the cast, and the
            // dereference copies the 24 bytes into the returned struct.
            fixed (Byte* pt = table.Records[recordIndex])
            {
                return *((NpcTypeRecord*)pt);
            }
        }

        private static unsafe Byte[] StructToBytes(NpcTypeRecord structObj)
        {
            // sizeof(NpcTypeRecord) is 24, six Int32 fields at 4 bytes each.
            Byte[] bytes = new Byte[sizeof(NpcTypeRecord)];
            fixed (Byte* pt = bytes)
            {
                NpcTypeRecord* s = ((NpcTypeRecord*)pt);
                *s = structObj;
            }
            return bytes;
        }
    }


    // UIMapNpcTypeProvider对象
    public sealed class UIMapNpcTypeProvider
    {
        // 单实例
        private static UIMapNpcTypeProvider _instance = new UIMapNpcTypeProvider();
        // 数据管理器
        private DataDictionaryMgr2<UIMapNpcType> m_UIMapNpcTypeMgr = new DataDictionaryMgr2<UIMapNpcType>();

        // 构造函数
        public UIMapNpcTypeProvider() { }

        // 初始化客户端数据
        public void LoadForClient()
        {
            // The relative path is turned into an absolute one only for the BinaryTable.IsValid
            // check inside Load.
            Load("Config/UIMapNpcType.bytes");
        }

        // 加载配置文件
        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_UIMapNpcTypeMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_UIMapNpcTypeMgr.CollectDataFromDBC(file);
            }

        }

        // 保存配置文件
        public void Save(string file)
        {
        }

        // 清空所有数据
        public void Clear()
        {
            this.m_UIMapNpcTypeMgr.Clear();
        }

        // 获取数据管理对象
        public DataDictionaryMgr2<UIMapNpcType> UIMapNpcTypeMgr
        {
            get { return this.m_UIMapNpcTypeMgr; }
        }

        // 获取数据数量
        public Int32 GetUIMapNpcTypeCount()
        {
            return this.m_UIMapNpcTypeMgr.GetDataCount();
        }

        // 按ID获取数据
        public UIMapNpcType GetUIMapNpcType(Int32 id)
        {
            return this.m_UIMapNpcTypeMgr.GetDataById(id);
        }

        /// <summary>
        /// Returns the instance created when the type initializes; the public constructor still
        /// allows separate instances with their own data.
        /// </summary>
        public static UIMapNpcTypeProvider Instance
        {
            get { return _instance; }
        }
    }

}
