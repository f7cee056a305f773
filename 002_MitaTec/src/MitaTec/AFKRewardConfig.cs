/*
 * Converts one row of offline (AFK) reward settings between three forms: a DBC row with named
 * columns, a fixed-size binary record in a BinaryTable, and plain public fields.
 * CollectDataFromDBC or CollectDataFromBinary fills the fields, AddToBinary packs them into an
 * AFKRewardRecord and adds its bytes to the table, and GetId returns the row's key.
 * AFKRewardConfigProvider holds a single shared DataDictionaryMgr2 of these rows. It loads from a
 * binary file when BinaryTable.IsValid accepts it, and otherwise from the DBC source.
 */
using System;
using System.Runtime.InteropServices;


namespace MitaTec
{
    public sealed class AFKRewardConfig : IData2
    {
        public Int32 Id;
        public Int32 StaminaRewardTime; // 获得一次离线体力时长（单位：分钟）
        public Int32 StaminaMax; // 每轮离线体力回馈最大上限
        public Int32 SecondToExp; // 等级差低于2时，每多少秒获得1点经验
        public Int32 ExpMax; // 每轮离线经验回馈最大上限
        public Int32 MaxChest; // 离线宝箱数量最大限制
        public Int32 ChestLevel; // 离线宝箱掉落等级基数
        public Int32 ChestPrice; // 离线宝箱钻石价格（单价，非总数）

        /// <summary>
        /// Reads each column by name with its own default. ChestLevel falls back to 3 and
        /// ChestPrice to 100, and every other field falls back to 0; the binary path uses the same
        /// defaults. This method always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<Int32>(node, "Id", 0);
            StaminaRewardTime = DBCUtil.ExtractNumeric<Int32>(node, "StaminaRewardTime", 0);
            StaminaMax = DBCUtil.ExtractNumeric<Int32>(node, "StaminaMax", 0);
            SecondToExp = DBCUtil.ExtractNumeric<Int32>(node, "SecondToExp", 0);
            ExpMax = DBCUtil.ExtractNumeric<Int32>(node, "ExpMax", 0);
            MaxChest = DBCUtil.ExtractNumeric<Int32>(node, "MaxChest", 0);
            ChestLevel = DBCUtil.ExtractNumeric<Int32>(node, "ChestLevel", 3);
            ChestPrice = DBCUtil.ExtractNumeric<Int32>(node, "ChestPrice", 100);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record holds one Int32 per field, produced by DBCUtil.SetValue in AddToBinary.
            // Each one is turned back into a value by DBCUtil.ExtractInt against the same table,
            // with the same default that was passed on writing.
            AFKRewardRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.Id2, 0);
            StaminaRewardTime = DBCUtil.ExtractInt(table, record.StaminaRewardTime2, 0);
            StaminaMax = DBCUtil.ExtractInt(table, record.StaminaMax2, 0);
            SecondToExp = DBCUtil.ExtractInt(table, record.SecondToExp2, 0);
            ExpMax = DBCUtil.ExtractInt(table, record.ExpMax2, 0);
            MaxChest = DBCUtil.ExtractInt(table, record.MaxChest2, 0);
            ChestLevel = DBCUtil.ExtractInt(table, record.ChestLevel2, 3);
            ChestPrice = DBCUtil.ExtractInt(table, record.ChestPrice2, 100);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Each default passed here equals the one used in both loaders, so all three paths
            // agree on ChestLevel 3, ChestPrice 100 and 0 for the rest.
            byte[] bytes = TypeToBytes(new AFKRewardRecord
                    {
                        Id2 = DBCUtil.SetValue(table, Id, 0),
                        StaminaRewardTime2 = DBCUtil.SetValue(table, StaminaRewardTime, 0),
                        StaminaMax2 = DBCUtil.SetValue(table, StaminaMax, 0),
                        SecondToExp2 = DBCUtil.SetValue(table, SecondToExp, 0),
                        ExpMax2 = DBCUtil.SetValue(table, ExpMax, 0),
                        MaxChest2 = DBCUtil.SetValue(table, MaxChest, 0),
                        ChestLevel2 = DBCUtil.SetValue(table, ChestLevel, 3),
                        ChestPrice2 = DBCUtil.SetValue(table, ChestPrice, 100),
                    });
            // Each call adds exactly one record of sizeof(AFKRewardRecord) bytes to the table.
            table.Records.Add(bytes);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Sequential layout keeps the declared field order, so these raw bytes can only be read
        /// by code with this exact struct definition.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct AFKRewardRecord
        {
            /// <summary>
            /// Eight Int32 fields make sizeof(AFKRewardRecord) 32 bytes. TypeToBytes allocates that
            /// length, and GetRecord reads that much from each stored record.
            /// </summary>
            internal Int32 Id2;
            internal Int32 StaminaRewardTime2;
            internal Int32 StaminaMax2;
            internal Int32 SecondToExp2;
            internal Int32 ExpMax2;
            internal Int32 MaxChest2;
            internal Int32 ChestLevel2;
            internal Int32 ChestPrice2;
        }

        unsafe AFKRewardRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads the start of the pinned array as the struct and returns a copy of it. The
                // pin lasts only for the fixed block.
                return *(AFKRewardRecord*)p;
            }
        }
        static unsafe byte[] TypeToBytes(AFKRewardRecord v)
        {
            // The array is exactly the struct's size, so the single pointer write below fills
            // every byte with the fields in layout order.
            byte[] bytes = new byte[sizeof(AFKRewardRecord)];
            fixed (byte* p = bytes)
            {
                *(AFKRewardRecord*)p = v;
            }
            return bytes;
        }
    }

    public sealed class AFKRewardConfigProvider
    {

        /// <summary>
        /// This one manager sits behind every accessor. Load fills it, Clear empties it, and
        /// AFKRewardConfigMgr hands out this same instance, not a copy.
        /// </summary>
        private DataDictionaryMgr2<AFKRewardConfig> AFKRewardConfigMgr_ = new DataDictionaryMgr2<AFKRewardConfig>();

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void LoadForServer()
        {
            // This path is still checked by BinaryTable.IsValid in Load, so a file that fails that
            // check is parsed as DBC instead.
            Load(@"Config/AFKReward.bytes");
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // IsValid checks the absolute path from HomePath, while the manager receives the
                // relative path exactly as given.
                AFKRewardConfigMgr_.CollectDataFromBinary(file);
                return;
            }
            // 加载原始DBC文件
            AFKRewardConfigMgr_.CollectDataFromDBC(file);
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Save(string file)
        {
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Clear()
        {
            AFKRewardConfigMgr_.Clear();
        }

        public DataDictionaryMgr2<AFKRewardConfig> AFKRewardConfigMgr
        {
            get { return AFKRewardConfigMgr_; }
        }

        public int GetAFKRewardConfigCount()
        {
            return AFKRewardConfigMgr_.GetDataCount();
        }

        public AFKRewardConfig GetAFKRewardConfig(int id)
        {
            return AFKRewardConfigMgr_.GetDataById(id);
        }

        /// <summary>
        /// Created when the type is initialised, so every caller of Instance shares this provider
        /// and its manager.
        /// </summary>
        static AFKRewardConfigProvider instance = new AFKRewardConfigProvider();
        public static AFKRewardConfigProvider Instance { get { return instance; } }
    }
}
