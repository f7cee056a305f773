/*
 * Each LootDomainConfig instance holds one loot domain row: name, item id and count, protect time,
 * a rate range, a time type and an icon. It loads and stores rows the same way as the other config
 * rows, with one int slot per column in a fixed-layout BinData record. GetRate draws a random
 * whole number between MinRate and MaxRate and scales it down by 10000. LootDomainConfigProvider
 * loads every row into one shared manager, chooses between the binary file and the text table, and
 * can pick a domain id at random.
 */
using System;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public  sealed class  LootDomainConfig : IData2
    {
        public int Id;
        public string Name;
        public int ItemId;
        public int ItemNum;
        public int ProtectTime;
        /// <summary>
        /// MinRate and MaxRate are whole numbers that GetRate divides by 10000, so 1500 stands for
        /// 0.15.
        /// </summary>
        public int MinRate;
        public int MaxRate;
        public int TimeType;
        public string Icon;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            Name = DBCUtil.ExtractString(node, "name", "");
            ItemId = DBCUtil.ExtractNumeric<int>(node, "itemId", 0);
            ItemNum = DBCUtil.ExtractNumeric<int>(node, "itemNum", 0);
            ProtectTime = DBCUtil.ExtractNumeric<int>(node, "protect", 0);
            MinRate = DBCUtil.ExtractNumeric<int>(node, "minRate", 0);
            MaxRate = DBCUtil.ExtractNumeric<int>(node, "maxRate", 0);
            TimeType = DBCUtil.ExtractNumeric<int>(node, "timeType", 0);
            Icon = DBCUtil.ExtractString(node, "icon", "");
            return true;
        }
       
        /// <summary>
        /// Reads the BinData at position index and resolves each int slot through the table, using
        /// the same fallbacks as the text path.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinData data = ConvertTo(table, index);
            Id = DBCUtil.ExtractInt(table, data.id, 0);
            Name = DBCUtil.ExtractString(table, data.name, "");
            ItemId = DBCUtil.ExtractInt(table, data.itemId, 0);
            ItemNum = DBCUtil.ExtractInt(table, data.itemNum, 0);
            ProtectTime = DBCUtil.ExtractInt(table, data.protect, 0);
            MinRate = DBCUtil.ExtractInt(table, data.minRate, 0);
            MaxRate = DBCUtil.ExtractInt(table, data.maxRate, 0);
            TimeType = DBCUtil.ExtractInt(table, data.timeType, 0);
            Icon = DBCUtil.ExtractString(table, data.icon, "");
            return true;
        }

        /// <summary>
        /// Builds one BinData from the slots that SetValue returns and adds its bytes to
        /// table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            BinData data = new BinData 
            { 
                id = DBCUtil.SetValue(table, Id, 0), 
                name = DBCUtil.SetValue(table, Name, ""), 
                itemId = DBCUtil.SetValue(table, ItemId, 0), 
                itemNum = DBCUtil.SetValue(table, ItemNum, 0), 
                protect = DBCUtil.SetValue(table, ProtectTime, 0), 
                minRate = DBCUtil.SetValue(table, MinRate, 0), 
                maxRate = DBCUtil.SetValue(table, MaxRate, 0), 
                timeType = DBCUtil.SetValue(table, TimeType, 0),
                icon = DBCUtil.SetValue(table, Icon, ""),
            };
            byte[] record = TransTo(data);
            table.Records.Add(record);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Sequential layout makes the byte form follow the declared field order, so any change to
        /// this struct invalidates existing binary records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct BinData
        {
            internal int id;
            internal int name;
            internal int itemId;
            internal int itemNum;
            internal int protect;
            internal int minRate;
            internal int maxRate;
            internal int timeType;
            internal int icon;
        }
        /// <summary>
        /// Needs a record of at least sizeof(BinData) bytes, which is nine ints or 36 bytes. The
        /// array is pinned while the struct is copied out of it.
        /// </summary>
        unsafe BinData ConvertTo(BinaryTable table, int i)
        {
            byte[] record = table.Records[i];
            fixed (byte* p = record)
                return *(BinData*)p;
        }
        /// <summary>
        /// Writes the struct into a new 36-byte array, mirroring ConvertTo.
        /// </summary>
        static unsafe byte[] TransTo(BinData x)
        {
            byte[] arr = new byte[sizeof(BinData)];
            fixed (byte* p = arr)
                *(BinData*)p = x;
            return arr;
        }

        /// <summary>
        /// Passing MaxRate + 1 as the upper bound makes MaxRate itself reachable under an exclusive
        /// upper bound. Example: with MinRate 500 and MaxRate 1500, a draw of 1200 returns 0.12. A
        /// draw of zero or below returns 0.
        /// </summary>
        public float GetRate()
        {
            int random = Helper.Random.Next(MinRate, MaxRate + 1);
            return random > 0 ? random/10000.0f : 0.0f;
        }
    }

    public sealed class LootDomainConfigProvider
    {
        private DataDictionaryMgr2<LootDomainConfig> m_LootDomainConfigMgr;
        static LootDomainConfigProvider s_Instance = new LootDomainConfigProvider();

        /// <summary>
        /// Client and server read the same table.
        /// </summary>
        public void LoadForClient()
        {
            Load("combat/lootdomainconfig");
        }

        public void LoadForServer()
        {
            Load("combat/lootdomainconfig");
        }

        /// <summary>
        /// The absolute path is used only to check the binary file; the manager is given the
        /// relative name.
        /// </summary>
        public void Load(string file)
        {
            string path = HomePath.GetAbsolutePath(file);

            if (BinaryTable.IsValid(path))
            {
                m_LootDomainConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_LootDomainConfigMgr.CollectDataFromDBC(file);
            }

        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_LootDomainConfigMgr.Clear();
        }

        public DataDictionaryMgr2<LootDomainConfig> LootDomainConfigMgr
        {
            get { return m_LootDomainConfigMgr; }
        }

        public int GetLootDomainConfigCount()
        {
            return m_LootDomainConfigMgr.GetDataCount();
        }

        public LootDomainConfig GetLootDomainConfig(int id)
        {
            return m_LootDomainConfigMgr.GetDataById(id);
        }

        public static LootDomainConfigProvider Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// Picks a position from 0 to count - 1 and looks up id position + 1, so it can only reach
        /// rows whose ids run from 1 to count. Example: with four rows the candidates are ids 1 to
        /// 4. If the lookup yields null, the method returns 1.
        /// </summary>
        public int GetRandomDomain()
        {
            int count = m_LootDomainConfigMgr.GetData().Count;
            int id = Helper.Random.Next(0, count);

            LootDomainConfig conf = m_LootDomainConfigMgr.GetDataById(id+1);
            if (conf != null)
                return conf.Id;
            else return 1;
        }
        public LootDomainConfigProvider()
        {
            m_LootDomainConfigMgr = new DataDictionaryMgr2<LootDomainConfig>();
        }
    }
}
