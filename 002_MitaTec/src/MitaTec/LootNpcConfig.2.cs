/*
 * Holds one row of a loot NPC table and fills it from either of two sources. One is a text DBC
 * row, read column by column by name. The other is a binary table record, whose eight int fields
 * are copied out of a fixed-layout struct and each passed through DBCUtil.ExtractInt. AddToBinary
 * is the reverse of the binary path: it passes each field through DBCUtil.SetValue, packs the
 * results into the same struct and appends its bytes to the table. The struct's field order, the
 * reads and the writes must therefore stay in step.
 */
namespace MitaTec
{
	// 战中拾取NPC配置类
	// ID,ConfigExistTime,NeedInitSpawnNumber,RandomSpawnLimit,RandTime,NpcID,NpcNumPerSpawn,KeepDuration
	public sealed class LootNpcConfig : IData2
    {
        #region "CollectDataFromDBC"
        public int Id;
        public int ConfigExistTime;
        public int NeedInitSpawnNumber;
        public int RandomSpawnLimit;
        public int RandTime;
        // Loot NPC ID
        public int NpcID;
        // 每次跳出来的NPC个数
        public int NpcNumPerSpawn;
        // 存在时间
        public int KeepDuration;

        /// <summary>
        /// Reads each column by its header name and always returns true, so a row is never rejected
        /// here.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "ID");
            ConfigExistTime = DBCUtil.ExtractNumeric<int>(node, "ConfigExistTime");
            NeedInitSpawnNumber = DBCUtil.ExtractNumeric<int>(node, "NeedInitSpawnNumber");
            RandomSpawnLimit = DBCUtil.ExtractNumeric<int>(node, "RandomSpawnLimit");
            RandTime = DBCUtil.ExtractNumeric<int>(node, "RandTime");
            NpcID = DBCUtil.ExtractNumeric<int>(node, "NpcID");
            NpcNumPerSpawn = DBCUtil.ExtractNumeric<int>(node, "NpcNumPerSpawn");
            KeepDuration = DBCUtil.ExtractNumeric<int>(node, "KeepDuration");

            return true;
        }
        #endregion

        #region "CollectDataFromBinary"
        /// <summary>
        /// Eight ints in declared order, which is the C# default sequential layout for structs, so
        /// one record is 32 bytes; FromBytes and ToBytes both use this struct.
        /// </summary>
        private struct BinLayout
        {
            internal int Id;
            internal int ConfigExistTime;
            internal int NeedInitSpawnNumber;
            internal int RandomSpawnLimit;
            internal int RandTime;
            internal int NpcID;
            internal int NpcNumPerSpawn;
            internal int KeepDuration;
        };

        /// <summary>
        /// Pins the array and copies the first sizeof(BinLayout) bytes, 32 here, out as one struct,
        /// so a record must be at least that long.
        /// </summary>
        private static unsafe BinLayout FromBytes(byte[] bytes)
        {
            BinLayout data;
            fixed (byte* pbyte = bytes)
            {
                BinLayout* pBinData = (BinLayout*)pbyte;
                data = *pBinData;
            }

            return data;
        }

        /// <summary>
        /// Allocates an array of exactly one struct's size and writes the struct into it through a
        /// pinned pointer, so each record it makes can be read back by FromBytes.
        /// </summary>
        private static unsafe byte[] ToBytes(BinLayout data)
        {
            byte[] bytes = new byte[sizeof(BinLayout)];

            fixed (byte* pbyte = bytes)
            {
                BinLayout* pBinData = (BinLayout*)pbyte;
                *pBinData = data;
            }

            return bytes;
        }


        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // index selects one entry of table.Records, the list that AddToBinary appends to, so a
            // record's position in that list is the index used to read it.
            BinLayout data = FromBytes(table.Records[index]);

            // Each stored int goes back through ExtractInt with the table, the counterpart of the
            // SetValue call for the same field in AddToBinary, so the two must stay paired field
            // by field.
            Id = DBCUtil.ExtractInt(table, data.Id);
            ConfigExistTime = DBCUtil.ExtractInt(table, data.ConfigExistTime);
            NeedInitSpawnNumber = DBCUtil.ExtractInt(table, data.NeedInitSpawnNumber);
            RandomSpawnLimit = DBCUtil.ExtractInt(table, data.RandomSpawnLimit);
            RandTime = DBCUtil.ExtractInt(table, data.RandTime);
            NpcID = DBCUtil.ExtractInt(table, data.NpcID);
            NpcNumPerSpawn = DBCUtil.ExtractInt(table, data.NpcNumPerSpawn);
            KeepDuration = DBCUtil.ExtractInt(table, data.KeepDuration);

            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BinLayout data = new BinLayout
            {
                Id = DBCUtil.SetValue(table, Id),
                ConfigExistTime = DBCUtil.SetValue(table, ConfigExistTime),
                NeedInitSpawnNumber = DBCUtil.SetValue(table, NeedInitSpawnNumber),
                RandomSpawnLimit = DBCUtil.SetValue(table, RandomSpawnLimit),
                RandTime = DBCUtil.SetValue(table, RandTime),
                NpcID = DBCUtil.SetValue(table, NpcID),
                NpcNumPerSpawn = DBCUtil.SetValue(table, NpcNumPerSpawn),
                KeepDuration = DBCUtil.SetValue(table, KeepDuration),
            };

            byte[] bytes = ToBytes(data);

            table.Records.Add(bytes);
        }
        #endregion

        public int GetId()
        {
            return Id;
        }
    }
}
