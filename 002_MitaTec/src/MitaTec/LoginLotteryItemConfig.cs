/*
 * Describes one prize of the login lottery and a singleton provider that holds every prize row.
 * Each row carries limits, a weight, the item given and notice flags. A row is filled from a DBC
 * row or from a binary record of twelve ints, and AddToBinary writes that same record through
 * DBCUtil.SetValue. The provider loads the same table resource for client and server and hands
 * rows out by id or through its manager.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 宝箱奖励配置
    /// </summary>
    public sealed class LoginLotteryItemConfig : IData2
    {
        /// <summary>
        /// 配置编号
        /// </summary>
        public int Id;
        //备注，描述
        public string Describe;
        /// <summary>
        /// 限制总数，0代表不限制
        /// </summary>
        public int TotalCount;
        /// <summary>
        /// 限制每天个数，0代表不限制
        /// </summary>
        public int DayCount;
        /// <summary>
        /// 获取概率权重
        /// </summary>
        public int Weight;
        /// <summary>
        /// 奖励的物品是否为虚拟物品
        /// </summary>
        public bool IsVirtual;
        /// <summary>
        /// 物品编号
        /// </summary>
        public int ItemId;
        /// <summary>
        /// 个数
        /// </summary>
        public int ItemCount;

        /// <summary>
        /// 指定节日，
        /// </summary>
        public int IndicateDay;
        /// <summary>
        /// 是否默认奖励
        /// </summary>
        public bool IsDefault;
        /// <summary>
        /// 是否公告(TotalCount>0时才有效)
        /// </summary>
        public bool NeedNotice;
        /// <summary>
        /// 是否世界喊话
        /// </summary>
        public bool NeedChatNotice;

        /// <summary>
        /// 从DBC数据表行采集数据
        /// </summary>
        /// <param name="node">数据表行</param>
        /// <returns>成功标志</returns>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Defaults for absent columns: numbers fall back to 0 and IsDefault to false.
            // IsVirtual, NeedNotice and NeedChatNotice fall back to true, so a row that omits
            // those columns is virtual and announced both ways.
            Id = DBCUtil.ExtractNumeric(node, "ID", 0);
            Describe = DBCUtil.ExtractString(node, "Describe", "");
            TotalCount = DBCUtil.ExtractNumeric(node, "TotalCount", 0);
            DayCount = DBCUtil.ExtractNumeric(node, "DayCount", 0);
            Weight = DBCUtil.ExtractNumeric(node, "Weight", 0);
            IsVirtual = DBCUtil.ExtractBool(node, "IsVirtual", true);
            ItemId = DBCUtil.ExtractNumeric(node, "ItemId", 0);
            ItemCount = DBCUtil.ExtractNumeric(node, "ItemCount", 0);
            IndicateDay = DBCUtil.ExtractNumeric(node, "IndicateDay", 0);
            IsDefault = DBCUtil.ExtractBool(node, "IsDefault", false);
            NeedNotice = DBCUtil.ExtractBool(node, "NeedNotice", true);
            NeedChatNotice = DBCUtil.ExtractBool(node, "NeedChatNotice", true);
            return true;
        }

        /// <summary>
        /// 从二进制数据行采集数据
        /// </summary>
        /// <param name="table">二进制数据表格</param>
        /// <param name="index">数据行索引</param>
        /// <returns>成功标志</returns>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var r = GetRecord(table, index);

            // Reads the same twelve fields with the same defaults as the DBC path, each from the
            // int the record holds for it.
            Id = DBCUtil.ExtractInt(table, r.nID, 0);
            Describe = DBCUtil.ExtractString(table, r.nDescribe, "");
            TotalCount = DBCUtil.ExtractInt(table, r.nTotalCount, 0);
            DayCount = DBCUtil.ExtractInt(table, r.nDayCount, 0);
            Weight = DBCUtil.ExtractInt(table, r.nWeight, 0);
            // Booleans are kept in the record as ints and converted back by ExtractBool,
            // defaulting to true here as in the DBC read.
            IsVirtual = DBCUtil.ExtractBool(table, r.nIsVirtual, true);
            ItemId = DBCUtil.ExtractInt(table, r.nItemId, 0);
            ItemCount = DBCUtil.ExtractInt(table, r.nItemCount, 0);
            IndicateDay = DBCUtil.ExtractInt(table, r.nIndicateDay, 0);
            IsDefault = DBCUtil.ExtractBool(table, r.nIsDefault, false);
            NeedNotice = DBCUtil.ExtractBool(table, r.nNeedNotice, true);
            NeedChatNotice = DBCUtil.ExtractBool(table, r.nNeedChatNotice, true);
            return true;
        }

        /// <summary>
        /// 添加到二进制数据表格
        /// </summary>
        /// <param name="table">二进制数据表格</param>
        public void AddToBinary(BinaryTable table)
        {
            // Every default given to SetValue matches both collect methods; keep the three in step
            // when adding or changing a field.
            var r = new StoredData
            {
                nID = DBCUtil.SetValue(table, Id, 0),
                nDescribe = DBCUtil.SetValue(table, Describe, ""),
                nTotalCount = DBCUtil.SetValue(table, TotalCount, 0),
                nDayCount = DBCUtil.SetValue(table, DayCount, 0),
                nWeight = DBCUtil.SetValue(table, Weight, 0),
                nIsVirtual = DBCUtil.SetValue(table, IsVirtual, true),
                nItemId = DBCUtil.SetValue(table, ItemId, 0),
                nItemCount = DBCUtil.SetValue(table, ItemCount, 0),
                nIndicateDay = DBCUtil.SetValue(table, IndicateDay, 0),
                nIsDefault = DBCUtil.SetValue(table, IsDefault, false),
                nNeedNotice = DBCUtil.SetValue(table, NeedNotice, true),
                nNeedChatNotice = DBCUtil.SetValue(table, NeedChatNotice, true),
            };
            var data = r.ToBytes();
            // Appending makes the record's position in Records its index for GetRecord.
            table.Records.Add(data);
        }

        /// <summary>
        /// 获取对象Id
        /// </summary>
        /// <returns>Id</returns>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Copies the first 48 bytes of the record into StoredData while fixed pins the array, so a
        /// record must be at least that long.
        /// </summary>
        private unsafe StoredData GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            StoredData record;
            fixed (byte* p = bytes)
            {
                record = *(StoredData*)p;
            }
            return record;
        }

        /// <summary>
        /// Twelve ints with no padding, 48 bytes in all. The declaration order fixes which four
        /// bytes belong to which field, so moving a field changes the meaning of every existing
        /// binary record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct StoredData
        {
            internal int nID;
            internal int nDescribe;
            internal int nTotalCount;
            internal int nDayCount;
            internal int nWeight;
            internal int nIsVirtual;
            internal int nItemId;
            internal int nItemCount;
            internal int nIndicateDay;
            internal int nIsDefault;
            internal int nNeedNotice;
            internal int nNeedChatNotice;

            public unsafe byte[] ToBytes()
            {
                // Sized by sizeof(StoredData), so the byte array matches exactly what GetRecord
                // copies back.
                byte[] bytes = new byte[sizeof(StoredData)];
                fixed (byte* p = bytes)
                {
                    *(StoredData*)p = this;
                }
                return bytes;
            }
        }
    }

    /// <summary>
    /// 宝箱奖励提供者
    /// </summary>
    public sealed class LoginLotteryItemConfigProvider
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static LoginLotteryItemConfigProvider s_Instance = new LoginLotteryItemConfigProvider();

        /// <summary>
        /// 宝箱奖励数据管理器
        /// </summary>
        private DataDictionaryMgr2<LoginLotteryItemConfig> m_LoginLotteryItemConfigMgr = new DataDictionaryMgr2<LoginLotteryItemConfig>();

        /// <summary>
        /// 客户端加载
        /// </summary>
        public void LoadForClient()
        {
            Load(TableResources.LoginLotteryItemConfig);
        }

        /// <summary>
        /// 服务器加载
        /// </summary>
        public void LoadForServer()
        {
            // Same resource as the client load.
            Load(TableResources.LoginLotteryItemConfig);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="file">配置表格文件</param>
        public void Load(string file)
        {
            var absoluteFile = HomePath.GetAbsolutePath(file);
            // Binary reading is used when the absolute path passes BinaryTable.IsValid, and DBC
            // reading otherwise, with file passed on as given.
            if (BinaryTable.IsValid(absoluteFile))
            {
                m_LoginLotteryItemConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_LoginLotteryItemConfigMgr.CollectDataFromDBC(file);
            }
        }

        /// <summary>
        /// 存储数据
        /// </summary>
        /// <param name="file">文件路径</param>
        public void Save(string file)
        {
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            // Empties the shared manager, which every Instance caller sees.
            m_LoginLotteryItemConfigMgr.Clear();
        }

        /// <summary>
        /// 获取数据管理器
        /// </summary>
        public DataDictionaryMgr2<LoginLotteryItemConfig> LoginLotteryItemConfigMgr
        {
            get
            {
                return m_LoginLotteryItemConfigMgr;
            }
        }

        /// <summary>
        /// 获得配置项数量
        /// </summary>
        /// <returns>配置项数量</returns>
        public int GetLoginLotteryItemConfigCount()
        {
            return m_LoginLotteryItemConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 根据编号获取宝箱奖励数据
        /// </summary>
        /// <param name="id">配置编号</param>
        /// <returns>宝箱奖励数据</returns>
        public LoginLotteryItemConfig GetLoginLotteryItemConfig(int id)
        {
            // Looks up by the Id column value, which GetId returns.
            return m_LoginLotteryItemConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// 获得数据提供者单例
        /// </summary>
        public static LoginLotteryItemConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }
    }
}
