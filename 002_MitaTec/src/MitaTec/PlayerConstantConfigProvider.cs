/*
 * Loads player-wide constant settings, such as stamina, vigor and vitality caps, expedition
 * limits, cross-server match rules and gem conditions, from either a packed binary table or DBC
 * rows, and serves them through a single shared provider. PlayerConstantConfig fills its public
 * fields from a DBC_Row by column key. From a BinaryTable it instead reinterprets one record's
 * bytes as a fixed struct of ints, each resolved through the table, and AddToBinary packs the
 * fields back the same way. The provider prefers the binary form when the file passes
 * BinaryTable.IsValid and otherwise parses DBC, leaving storage and id lookup to
 * DataDictionaryMgr2. Lookups only return data after one of the Load methods has run.
 */
using System.Collections.Generic;
using MitaTec;

namespace MitaTec
{
    public sealed class PlayerConstantConfig : IData2
    {
        #region DBC MAPPING
        /// <summary>
        /// Returned by GetId; unlike the other fields it has no description column in the source
        /// data.
        /// </summary>
        public int Id;
/* 体力上限 */	public int StaminaMax;
/* 自动增加体力间隔时间(单位：分钟) */	public int AddStaminaIntervalTime;
/* 干劲上限 */	public int VigorMax;
/* 自动增加干劲间隔时间(单位：分钟) */	public int AddVigorIntervalTime;
/* 重置远征间隔时间(单位：秒) */	public int ExpeditionResetTime;
/* 每日重置远征次数 */	public int ExpeditionResetCountMax;
/* 活跃值上限 */	public int VitalityMax;
/* 自动增加活跃值间隔时间(单位：分钟) */	public int AddVitalityIntervalTime;
/* 可远征扫荡的VIP等级 */	public int ExpeditionSweepVipLevel;
/* 扫荡花费 */	public int ExpeditionSweepCost;
/* 跨服战匹配结果需要满足的玩家属性（玩家的排名要在玩家强度排名+/-COND）COND为配置的数值 */	public int GowCrossMatchCondition;
/* 玩家升级增加的体力 */	public int LevelupAddStamina;
/* 战斗过期时间 */	public int GowWinMatchsTimeout;
/* 跨服战触发组队的天梯段位 */	public int GowTriggerPlacementDimLevel;
/* 红宝石插入条件 */	public List<int> GemUnlockLevel;
/* 红宝石合成条件 */	public int GemCompoundCondition;
        /// <summary>
        /// Each column is read by a string-table key with 0 as the fallback, except GemUnlockLevel,
        /// whose fallback is null. The method returns true whatever columns were present, so a row
        /// with missing columns still loads with zeros.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(56980), 0);
            StaminaMax = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(57026), 0);
            AddStaminaIntervalTime = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(105726), 0);
            VigorMax = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(105774), 0);
            AddVigorIntervalTime = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(105794), 0);
            ExpeditionResetTime = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(105838), 0);
            ExpeditionResetCountMax = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(105880), 0);
            VitalityMax = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(105930), 0);
            AddVitalityIntervalTime = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(105956), 0);
            ExpeditionSweepVipLevel = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(106006), 0);
            ExpeditionSweepCost = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(106056), 0);
            GowCrossMatchCondition = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(106098), 0);
            LevelupAddStamina = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(106146), 0);
            GowWinMatchsTimeout = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(106184), 0);
            GowTriggerPlacementDimLevel = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(106226), 0);
            GemUnlockLevel = DBCUtil.ExtractNumericList<int>(node, StringTable.Strings.Get(106284), null);
            GemCompoundCondition = DBCUtil.ExtractNumeric(node, StringTable.Strings.Get(106316), 0);
            return true;
        }
        /// <summary>
        /// Copies the bytes of record index straight into a RawRecord through a pointer cast, so
        /// each stored byte array must hold at least sizeof(RawRecord) bytes, which is 17 ints or
        /// 68 bytes.
        /// </summary>
        private unsafe RawRecord ReadRecord(BinaryTable table, int index)
        {
            var bytes = table.Records[index];
            RawRecord record;
            fixed (byte* ptr = bytes)
             {
                record = *(RawRecord*)ptr;
            }
            return record;
        }
        /// <summary>
        /// Inverse of ReadRecord: allocates exactly sizeof(RawRecord) bytes and writes the struct
        /// over them, giving the layout ReadRecord expects.
        /// </summary>
        private static unsafe byte[] ToBytes(RawRecord record)
        {
            var bytes = new byte[sizeof(RawRecord)];
            fixed (byte* ptr = bytes)
             {
                var recordPtr = (RawRecord*)ptr;
                *recordPtr = record;
            }
            return bytes;
        }
/// <summary>
/// The struct holds only ints, so every field is resolved through ExtractInt with the table.
/// GemUnlockLevel's single int slot is turned into a list by ExtractIntList, with null as the
/// fallback.
/// </summary>
public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var record = ReadRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.RawId, 0);/* 体力上限 */
StaminaMax = DBCUtil.ExtractInt(table, record.RawStaminaMax, 0);/* 自动增加体力间隔时间(单位：分钟) */
AddStaminaIntervalTime = DBCUtil.ExtractInt(table, record.RawAddStaminaIntervalTime, 0);/* 干劲上限 */
VigorMax = DBCUtil.ExtractInt(table, record.RawVigorMax, 0);/* 自动增加干劲间隔时间(单位：分钟) */
AddVigorIntervalTime = DBCUtil.ExtractInt(table, record.RawAddVigorIntervalTime, 0);/* 重置远征间隔时间(单位：秒) */
ExpeditionResetTime = DBCUtil.ExtractInt(table, record.RawExpeditionResetTime, 0);/* 每日重置远征次数 */
ExpeditionResetCountMax = DBCUtil.ExtractInt(table, record.RawExpeditionResetCountMax, 0);/* 活跃值上限 */
VitalityMax = DBCUtil.ExtractInt(table, record.RawVitalityMax, 0);/* 自动增加活跃值间隔时间(单位：分钟) */
AddVitalityIntervalTime = DBCUtil.ExtractInt(table, record.RawAddVitalityIntervalTime, 0);/* 可远征扫荡的VIP等级 */
ExpeditionSweepVipLevel = DBCUtil.ExtractInt(table, record.RawExpeditionSweepVipLevel, 0);/* 扫荡花费 */
ExpeditionSweepCost = DBCUtil.ExtractInt(table, record.RawExpeditionSweepCost, 0);/* 跨服战匹配结果需要满足的玩家属性（玩家的排名要在玩家强度排名+/-COND）COND为配置的数值 */
GowCrossMatchCondition = DBCUtil.ExtractInt(table, record.RawGowCrossMatchCondition, 0);/* 玩家升级增加的体力 */
LevelupAddStamina = DBCUtil.ExtractInt(table, record.RawLevelupAddStamina, 0);/* 战斗过期时间 */
GowWinMatchsTimeout = DBCUtil.ExtractInt(table, record.RawGowWinMatchsTimeout, 0);/* 跨服战触发组队的天梯段位 */
GowTriggerPlacementDimLevel = DBCUtil.ExtractInt(table, record.RawGowTriggerPlacementDimLevel, 0);/* 红宝石插入条件 */
GemUnlockLevel = DBCUtil.ExtractIntList(table, record.RawGemUnlockLevel, null);/* 红宝石合成条件 */
GemCompoundCondition = DBCUtil.ExtractInt(table, record.RawGemCompoundCondition, 0);            return true;
        }
/// <summary>
/// Sequential layout with only int fields gives no padding, so field order alone fixes each byte
/// offset. Reordering, inserting or retyping a field changes what ReadRecord reads from records
/// written earlier and must be mirrored in AddToBinary.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct RawRecord
        {
            internal int RawId;
            internal int RawStaminaMax;
            internal int RawAddStaminaIntervalTime;
            internal int RawVigorMax;
            internal int RawAddVigorIntervalTime;
            internal int RawExpeditionResetTime;
            internal int RawExpeditionResetCountMax;
            internal int RawVitalityMax;
            internal int RawAddVitalityIntervalTime;
            internal int RawExpeditionSweepVipLevel;
            internal int RawExpeditionSweepCost;
            internal int RawGowCrossMatchCondition;
            internal int RawLevelupAddStamina;
            internal int RawGowWinMatchsTimeout;
            internal int RawGowTriggerPlacementDimLevel;
            /// <summary>
            /// A single int slot, resolved through the table into the GemUnlockLevel list in both
            /// directions.
            /// </summary>
            internal int RawGemUnlockLevel;
            internal int RawGemCompoundCondition;
        }
/// <summary>
/// Mirrors CollectDataFromBinary: each value goes through SetValue with the table to get the int
/// stored in its slot, the list included. The packed bytes are appended to table.Records, so the
/// new record's index is the record count before the call.
/// </summary>
public void AddToBinary(BinaryTable table)
        {
            var bytes = ToBytes(new RawRecord
            {RawId = DBCUtil.SetValue(table, Id, 0), 
/* 体力上限 */
RawStaminaMax = DBCUtil.SetValue(table, StaminaMax, 0), 
/* 自动增加体力间隔时间(单位：分钟) */
RawAddStaminaIntervalTime = DBCUtil.SetValue(table, AddStaminaIntervalTime, 0), 
/* 干劲上限 */
RawVigorMax = DBCUtil.SetValue(table, VigorMax, 0), 
/* 自动增加干劲间隔时间(单位：分钟) */
RawAddVigorIntervalTime = DBCUtil.SetValue(table, AddVigorIntervalTime, 0), 
/* 重置远征间隔时间(单位：秒) */
RawExpeditionResetTime = DBCUtil.SetValue(table, ExpeditionResetTime, 0), 
/* 每日重置远征次数 */
RawExpeditionResetCountMax = DBCUtil.SetValue(table, ExpeditionResetCountMax, 0), 
/* 活跃值上限 */
RawVitalityMax = DBCUtil.SetValue(table, VitalityMax, 0), 
/* 自动增加活跃值间隔时间(单位：分钟) */
RawAddVitalityIntervalTime = DBCUtil.SetValue(table, AddVitalityIntervalTime, 0), 
/* 可远征扫荡的VIP等级 */
RawExpeditionSweepVipLevel = DBCUtil.SetValue(table, ExpeditionSweepVipLevel, 0), 
/* 扫荡花费 */
RawExpeditionSweepCost = DBCUtil.SetValue(table, ExpeditionSweepCost, 0), 
/* 跨服战匹配结果需要满足的玩家属性（玩家的排名要在玩家强度排名+/-COND）COND为配置的数值 */
RawGowCrossMatchCondition = DBCUtil.SetValue(table, GowCrossMatchCondition, 0), 
/* 玩家升级增加的体力 */
RawLevelupAddStamina = DBCUtil.SetValue(table, LevelupAddStamina, 0), 
/* 战斗过期时间 */
RawGowWinMatchsTimeout = DBCUtil.SetValue(table, GowWinMatchsTimeout, 0), 
/* 跨服战触发组队的天梯段位 */
RawGowTriggerPlacementDimLevel = DBCUtil.SetValue(table, GowTriggerPlacementDimLevel, 0), 
/* 红宝石插入条件 */
RawGemUnlockLevel = DBCUtil.SetValue(table, GemUnlockLevel, null), 
/* 红宝石合成条件 */
RawGemCompoundCondition = DBCUtil.SetValue(table, GemCompoundCondition, 0), 
});
            table.Records.Add(bytes);
        }
        #endregion
        /// <summary>
        /// Gives the stored Id.
        /// </summary>
        public int GetId() { return Id; }
    }

    public sealed class PlayerConstantConfigProvider
    {
        #region DBC MAPPING
        /// <summary>
        /// Created once in the instance constructor and not reassigned afterwards, so Clear and
        /// Load reuse the same manager.
        /// </summary>
        private DataDictionaryMgr2<PlayerConstantConfig> m_PlayerConstantConfigMgr;
        /// <summary>
        /// Client and server differ only in which string-table path they pass to Load.
        /// </summary>
        public void LoadForClient()
        {
            Load(StringTable.Strings.Get(106360));
        }
        public void LoadForServer()
        {
            Load(StringTable.Strings.Get(106426));
        }
        /// <summary>
        /// Validity is checked on the absolute path from HomePath, but the manager receives the
        /// path as given. A valid binary file is preferred; any other result falls back to DBC
        /// parsing of the same path.
        /// </summary>
        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PlayerConstantConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PlayerConstantConfigMgr.CollectDataFromDBC(file);
            }
        }
        #endregion
        public void Save(string file) { }
        /// <summary>
        /// Empties the shared manager; lookups return nothing until Load runs again.
        /// </summary>
        public void Clear() { m_PlayerConstantConfigMgr.Clear(); }
        #region GET CONFIG
        public DataDictionaryMgr2<PlayerConstantConfig> PlayerConstantConfigMgr { get { return m_PlayerConstantConfigMgr; } }

        public int GetPlayerConstantConfigCount() { return m_PlayerConstantConfigMgr.GetDataCount(); }
        /// <summary>
        /// Delegates to the manager; the result for an id that was never loaded depends on
        /// GetDataById.
        /// </summary>
        public PlayerConstantConfig GetPlayerConstantConfig(int id) { return m_PlayerConstantConfigMgr.GetDataById(id); }
        #endregion
        /// <summary>
        /// Set once by the static constructor and never replaced, so every caller of Instance
        /// shares one manager.
        /// </summary>
        private static PlayerConstantConfigProvider s_Instance;
        public static PlayerConstantConfigProvider Instance
        {
            get { return s_Instance; }
        }
        public PlayerConstantConfigProvider()
        {
            m_PlayerConstantConfigMgr = new DataDictionaryMgr2<PlayerConstantConfig>();
        }
        /// <summary>
        /// Runs before the first use of the type, so Instance is never null when read.
        /// </summary>
        static PlayerConstantConfigProvider()
        {
            s_Instance = new PlayerConstantConfigProvider();
        }
    }
}
