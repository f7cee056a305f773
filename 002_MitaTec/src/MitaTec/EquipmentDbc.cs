/*
 * Maps one equipment row's stat bonuses between three forms: a DBC text row, a fixed-layout binary
 * record and the object's fields. It also shares the loaded set through one provider.
 * EquipmentConfig fills its fields either from a DBC_Row by column name or from a BinaryTable
 * record read as the ItemRow struct, and both paths end by folding the stats into m_AttrData.
 * AddToBinary runs the reverse path, turning the fields into an ItemRow and appending its raw
 * bytes to the table. EquipmentConfigProvider owns a DataDictionaryMgr2 of these configs, picks
 * binary or DBC input when loading, and answers count and by-id lookups.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// GetId returns m_EquipmentId, so the id this object reports is always the changeId column of
    /// the row it was last filled from.
    /// </summary>
    public sealed class EquipmentConfig : IData2
    {
        #region member variable

        public int m_EquipmentId;
        public string m_EquipmentName;
        public string m_UiModel;
        public int m_AddHpMax;
        public int m_AddEpMax;
        public int m_AddAd;
        public int m_AddADp;
        public int m_AddMDp;
        public int m_AddCri;
        public int m_AddPow;
        public int m_AddBackHitPow;
        public int m_AddCrackPow;
        public int m_AddHpRecover;
        public int m_AddEpRecover;
        public int m_AddSpd;
        public int m_AddFireDam;
        public int m_AddFireErd;
        public int m_AddIceDam;
        public int m_AddIceErd;
        public int m_AddPoisonDam;
        public int m_AddPoisonErd;
        public int m_AddWeight;
        public int m_AddRps;
        public int m_AddAttackRange;
        public int m_AddRealDamage;
        public int m_AddDamageResist;
        public int m_AddADefenceStrike;
        public int m_AddMDefenceStrike;
        public int m_AddADefenceReduce;
        public int m_AddMDefenceReduce;
        public int m_AddBlockStrike;
        public int m_AddPvpDamage;
        public int m_AddPvpHp;

        /// <summary>
        /// Derived from the m_Add* fields by CreateAttrData at the end of each load. It is created
        /// once in the constructor, and that same object receives CollectData on every later load.
        /// </summary>
        public AttrDataConfig m_AttrData;

        /// <summary>
        /// Nothing in this class assigns these two, so CreateAttrData passes 0 for both, in the
        /// slots right after HP recovery and after speed.
        /// </summary>
        private int m_HpReserved;
        private int m_SpdReserved;

        #endregion

        /// <summary>
        /// Reads each field by column name, passing 0 or an empty string as the fallback argument,
        /// then derives m_AttrData. Column strings do not match field names (for example "AP" feeds
        /// m_AddAd and "moveSpeed" feeds m_AddRps). Renaming a field leaves loading unchanged,
        /// while editing a column string changes which data column is read. It returns true in
        /// every case.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_EquipmentId = DBCUtil.ExtractNumeric<int>(node, "changeId", 0);
            this.m_EquipmentName = DBCUtil.ExtractString(node, "changeName", "");
            this.m_UiModel = DBCUtil.ExtractString(node, "uiMode", "");
            this.m_AddHpMax = DBCUtil.ExtractNumeric<int>(node, "Hp", 0);
            this.m_AddEpMax = DBCUtil.ExtractNumeric<int>(node, "Ep", 0);
            this.m_AddAd = DBCUtil.ExtractNumeric<int>(node, "AP", 0);
            this.m_AddADp = DBCUtil.ExtractNumeric<int>(node, "ADefence", 0);
            this.m_AddMDp = DBCUtil.ExtractNumeric<int>(node, "MDefence", 0);
            this.m_AddCri = DBCUtil.ExtractNumeric<int>(node, "CiramicDamage", 0);
            this.m_AddPow = DBCUtil.ExtractNumeric<int>(node, "PowerDamage", 0);
            this.m_AddBackHitPow = DBCUtil.ExtractNumeric<int>(node, "backHit", 0);
            this.m_AddCrackPow = DBCUtil.ExtractNumeric<int>(node, "crackHit", 0);
            this.m_AddHpRecover = DBCUtil.ExtractNumeric<int>(node, "hpAutoRestore", 0);
            this.m_AddEpRecover = DBCUtil.ExtractNumeric<int>(node, "epAutoRestore", 0);
            this.m_AddSpd = DBCUtil.ExtractNumeric<int>(node, "speed", 0);
            this.m_AddFireDam = DBCUtil.ExtractNumeric<int>(node, "FireDamage", 0);
            this.m_AddFireErd = DBCUtil.ExtractNumeric<int>(node, "FireResistance", 0);
            this.m_AddIceDam = DBCUtil.ExtractNumeric<int>(node, "IceDamage", 0);
            this.m_AddIceErd = DBCUtil.ExtractNumeric<int>(node, "IceResistance", 0);
            this.m_AddPoisonDam = DBCUtil.ExtractNumeric<int>(node, "PosionDamage", 0);
            this.m_AddPoisonErd = DBCUtil.ExtractNumeric<int>(node, "PosionResistance", 0);
            this.m_AddWeight = DBCUtil.ExtractNumeric<int>(node, "Weight", 0);
            this.m_AddRps = DBCUtil.ExtractNumeric<int>(node, "moveSpeed", 0);
            this.m_AddAttackRange = DBCUtil.ExtractNumeric<int>(node, "atkRange", 0);
            this.m_AddRealDamage = DBCUtil.ExtractNumeric<int>(node, "realDamage", 0);
            this.m_AddDamageResist = DBCUtil.ExtractNumeric<int>(node, "damagereduction", 0);
            this.m_AddADefenceStrike = DBCUtil.ExtractNumeric<int>(node, "PADefenceStrike", 0);
            this.m_AddMDefenceStrike = DBCUtil.ExtractNumeric<int>(node, "PMDefenceStrike", 0);
            this.m_AddADefenceReduce = DBCUtil.ExtractNumeric<int>(node, "PADefenceReduce", 0);
            this.m_AddMDefenceReduce = DBCUtil.ExtractNumeric<int>(node, "PMDefenceReduce", 0);
            this.m_AddBlockStrike = DBCUtil.ExtractNumeric<int>(node, "Block", 0);
            this.m_AddPvpDamage = DBCUtil.ExtractNumeric<int>(node, "PvPDst", 0);
            this.m_AddPvpHp = DBCUtil.ExtractNumeric<int>(node, "PvPHp", 0);

            // Must stay after all the assignments above, since CreateAttrData reads the values
            // just loaded.
            CreateAttrData();

            return true;
        }

        /// <summary>
        /// Fills the same fields as CollectDataFromDBC, but each value comes from the ItemRow read
        /// out of record index. Every slot, the two name slots included, is an int passed to
        /// DBCUtil together with the table, so the name strings are not stored inside the record
        /// bytes themselves. It returns true in every case.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Expects table.Records[index] to hold a record written by AddToBinary, that is
            // sizeof(ItemRow) = 132 bytes.
            var row = GetItemRow(table, index);

            this.m_EquipmentId = DBCUtil.ExtractInt(table, row.changeId, 0);
            this.m_EquipmentName = DBCUtil.ExtractString(table, row.changeName, "");
            this.m_UiModel = DBCUtil.ExtractString(table, row.uiMode, "");
            this.m_AddHpMax = DBCUtil.ExtractInt(table, row.Hp, 0);
            this.m_AddEpMax = DBCUtil.ExtractInt(table, row.Ep, 0);
            this.m_AddAd = DBCUtil.ExtractInt(table, row.AP, 0);
            this.m_AddADp = DBCUtil.ExtractInt(table, row.ADefence, 0);
            this.m_AddMDp = DBCUtil.ExtractInt(table, row.MDefence, 0);
            this.m_AddCri = DBCUtil.ExtractInt(table, row.CiramicDamage, 0);
            this.m_AddPow = DBCUtil.ExtractInt(table, row.PowerDamage, 0);
            this.m_AddBackHitPow = DBCUtil.ExtractInt(table, row.backHit, 0);
            this.m_AddCrackPow = DBCUtil.ExtractInt(table, row.crackHit, 0);
            this.m_AddHpRecover = DBCUtil.ExtractInt(table, row.hpAutoRestore, 0);
            this.m_AddEpRecover = DBCUtil.ExtractInt(table, row.epAutoRestore, 0);
            this.m_AddSpd = DBCUtil.ExtractInt(table, row.speed, 0);
            this.m_AddFireDam = DBCUtil.ExtractInt(table, row.FireDamage, 0);
            this.m_AddFireErd = DBCUtil.ExtractInt(table, row.FireResistance, 0);
            this.m_AddIceDam = DBCUtil.ExtractInt(table, row.IceDamage, 0);
            this.m_AddIceErd = DBCUtil.ExtractInt(table, row.IceResistance, 0);
            this.m_AddPoisonDam = DBCUtil.ExtractInt(table, row.PosionDamage, 0);
            this.m_AddPoisonErd = DBCUtil.ExtractInt(table, row.PosionResistance, 0);
            this.m_AddWeight = DBCUtil.ExtractInt(table, row.Weight, 0);
            this.m_AddRps = DBCUtil.ExtractInt(table, row.moveSpeed, 0);
            this.m_AddAttackRange = DBCUtil.ExtractInt(table, row.atkRange, 0);
            this.m_AddRealDamage = DBCUtil.ExtractInt(table, row.realDamage, 0);
            this.m_AddDamageResist = DBCUtil.ExtractInt(table, row.damagereduction, 0);
            this.m_AddADefenceStrike = DBCUtil.ExtractInt(table, row.PADefenceStrike, 0);
            this.m_AddMDefenceStrike = DBCUtil.ExtractInt(table, row.PMDefenceStrike, 0);
            this.m_AddADefenceReduce = DBCUtil.ExtractInt(table, row.PADefenceReduce, 0);
            this.m_AddMDefenceReduce = DBCUtil.ExtractInt(table, row.PMDefenceReduce, 0);
            this.m_AddBlockStrike = DBCUtil.ExtractInt(table, row.Block, 0);
            this.m_AddPvpDamage = DBCUtil.ExtractInt(table, row.PvPDst, 0);
            this.m_AddPvpHp = DBCUtil.ExtractInt(table, row.PvPHp, 0);

            CreateAttrData();

            return true;
        }

        /// <summary>
        /// Inverse of CollectDataFromBinary. Each field goes through DBCUtil.SetValue with the
        /// table, and the int it returns is what the record stores (for the two strings as well).
        /// The filled ItemRow is then copied into a new byte array appended as the next record, so
        /// the order in which configs are added fixes the index each one is read back from.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            var row = new ItemRow()
            {
                changeId = DBCUtil.SetValue(table, this.m_EquipmentId, 0),
                changeName = DBCUtil.SetValue(table, this.m_EquipmentName, ""),
                uiMode = DBCUtil.SetValue(table, this.m_UiModel, ""),

                Hp = DBCUtil.SetValue(table, this.m_AddHpMax, 0),
                Ep = DBCUtil.SetValue(table, this.m_AddEpMax, 0),
                AP = DBCUtil.SetValue(table, this.m_AddAd, 0),
                ADefence = DBCUtil.SetValue(table, this.m_AddADp, 0),
                MDefence = DBCUtil.SetValue(table, this.m_AddMDp, 0),
                CiramicDamage = DBCUtil.SetValue(table, this.m_AddCri, 0),
                PowerDamage = DBCUtil.SetValue(table, this.m_AddPow, 0),
                backHit = DBCUtil.SetValue(table, this.m_AddBackHitPow, 0),
                crackHit = DBCUtil.SetValue(table, this.m_AddCrackPow, 0),
                hpAutoRestore = DBCUtil.SetValue(table, this.m_AddHpRecover, 0),
                epAutoRestore = DBCUtil.SetValue(table, this.m_AddEpRecover, 0),
                speed = DBCUtil.SetValue(table, this.m_AddSpd, 0),
                FireDamage = DBCUtil.SetValue(table, this.m_AddFireDam, 0),
                FireResistance = DBCUtil.SetValue(table, this.m_AddFireErd, 0),
                IceDamage = DBCUtil.SetValue(table, this.m_AddIceDam, 0),
                IceResistance = DBCUtil.SetValue(table, this.m_AddIceErd, 0),
                PosionDamage = DBCUtil.SetValue(table, this.m_AddPoisonDam, 0),
                PosionResistance = DBCUtil.SetValue(table, this.m_AddPoisonErd, 0),
                Weight = DBCUtil.SetValue(table, this.m_AddWeight, 0),
                moveSpeed = DBCUtil.SetValue(table, this.m_AddRps, 0),
                atkRange = DBCUtil.SetValue(table, this.m_AddAttackRange, 0),
                realDamage = DBCUtil.SetValue(table, this.m_AddRealDamage, 0),
                damagereduction = DBCUtil.SetValue(table, this.m_AddDamageResist, 0),
                PADefenceStrike = DBCUtil.SetValue(table, this.m_AddADefenceStrike, 0),
                PMDefenceStrike = DBCUtil.SetValue(table, this.m_AddMDefenceStrike, 0),
                PADefenceReduce = DBCUtil.SetValue(table, this.m_AddADefenceReduce, 0),
                PMDefenceReduce = DBCUtil.SetValue(table, this.m_AddMDefenceReduce, 0),
                Block = DBCUtil.SetValue(table, this.m_AddBlockStrike, 0),
                PvPDst = DBCUtil.SetValue(table, this.m_AddPvpDamage, 0),
                PvPHp = DBCUtil.SetValue(table, this.m_AddPvpHp, 0),
            };

            // The record is the struct's raw memory image, so its byte order is that of the
            // machine that wrote it.
            var bytes = GetItemBytes(row);
            table.Records.Add(bytes);
        }

        public int GetId()
        {
            return this.m_EquipmentId;
        }

        /// <summary>
        /// Reads the record's bytes as an ItemRow: fixed pins the array so the pointer stays valid
        /// while the struct is copied out by value.
        /// </summary>
        private unsafe ItemRow GetItemRow(BinaryTable table, int index)
        {
            var bytes = table.Records[index];
            fixed (byte* pBytes = bytes)
            {
                return *(ItemRow*)pBytes;
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(ItemRow) bytes (33 ints, 132 bytes) and writes the struct over
        /// them through a pinned pointer, giving the layout GetItemRow reads back.
        /// </summary>
        private static unsafe byte[] GetItemBytes(ItemRow row)
        {
            var bytes = new byte[sizeof(ItemRow)];
            fixed (byte* pBytes = bytes)
            {
                var pRow = (ItemRow*)pBytes;
                *pRow = row;
            }
            return bytes;
        }

        /// <summary>
        /// Arguments are positional and do not follow field declaration order: HP max, HP recovery
        /// and the reserved HP value come first, then EP. Any stat added here has to sit where
        /// CollectData's parameter list expects it. Must run after every field is set, which is why
        /// both Collect methods call it last.
        /// </summary>
        private void CreateAttrData()
        {
            //创建固有hp和ep体系统一的AttrData成员
            this.m_AttrData.CollectData(this.m_AddHpMax, this.m_AddHpRecover, this.m_HpReserved,
                this.m_AddEpMax, this.m_AddEpRecover, this.m_AddAd, this.m_AddADp, this.m_AddMDp,
                this.m_AddCri, this.m_AddPow, this.m_AddBackHitPow, this.m_AddCrackPow,
                this.m_AddSpd, this.m_SpdReserved, this.m_AddFireDam, this.m_AddFireErd, this.m_AddIceDam,
                this.m_AddIceErd, this.m_AddPoisonDam, this.m_AddPoisonErd, this.m_AddWeight, this.m_AddRps, this.m_AddAttackRange,
                this.m_AddRealDamage, this.m_AddDamageResist, this.m_AddADefenceStrike, this.m_AddMDefenceStrike,
                this.m_AddADefenceReduce, this.m_AddMDefenceReduce, this.m_AddBlockStrike,
                this.m_AddPvpDamage, this.m_AddPvpHp);
        }

        /// <summary>
        /// Creates m_AttrData before any load so both Collect methods can call CreateAttrData on
        /// it.
        /// </summary>
        public EquipmentConfig()
        {
            this.m_AttrData = new AttrDataConfig();
        }

        /// <summary>
        /// Binary record layout. Sequential keeps the fields in declaration order, so this order,
        /// not the names, defines the stored format. Adding, removing or moving a field changes
        /// sizeof(ItemRow) and every offset, and records written before the change would then be
        /// read into the wrong fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ItemRow
        {
            internal int changeId;
            internal int changeName;
            internal int uiMode;
            internal int Hp;
            internal int Ep;
            internal int AP;
            internal int ADefence;
            internal int MDefence;
            internal int CiramicDamage;
            internal int PowerDamage;
            internal int backHit;
            internal int crackHit;
            internal int hpAutoRestore;
            internal int epAutoRestore;
            internal int speed;
            internal int FireDamage;
            internal int FireResistance;
            internal int IceDamage;
            internal int IceResistance;
            internal int PosionDamage;
            internal int PosionResistance;
            internal int Weight;
            internal int moveSpeed;
            internal int atkRange;
            internal int realDamage;
            internal int damagereduction;
            internal int PADefenceStrike;
            internal int PMDefenceStrike;
            internal int PADefenceReduce;
            internal int PMDefenceReduce;
            internal int Block;
            internal int PvPDst;
            internal int PvPHp;
        }
    }


    /// <summary>
    /// Lookups, counts and loading all go through the single DataDictionaryMgr2 created in the
    /// constructor.
    /// </summary>
    public sealed class EquipmentConfigProvider
    {
        private DataDictionaryMgr2<EquipmentConfig> m_EquipmentConfigMgr;
        /// <summary>
        /// Created when the class is first used, and Instance returns it. The public constructor
        /// still allows separate instances, each with its own manager.
        /// </summary>
        private static EquipmentConfigProvider s_Instance = new EquipmentConfigProvider();
        //装备配置

        #region interface of DataDictionaryMgr2

        public void LoadForClient()
        {
            // Client and server loading differ only in which file path constant is passed to Load.
            this.Load(ClientDataFiles.EquipmentConfig);
        }

        public void LoadForServer()
        {
            this.Load(GameDataFiles.EquipmentConfig);
        }

        /// <summary>
        /// Checks BinaryTable.IsValid on the absolute path and loads the binary form if that check
        /// passes. Otherwise it parses the file as a DBC text table. Both manager calls receive the
        /// path exactly as given, not the absolute one.
        /// </summary>
        public void Load(string file)
        {
            // 优先读取二进制数据
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_EquipmentConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_EquipmentConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }
         

        /// <summary>
        /// Empties the manager, so GetEquipmentConfigCount reports what is loaded after this point.
        /// </summary>
        public void Clear()
        {
            this.m_EquipmentConfigMgr.Clear();
        }

        public DataDictionaryMgr2<EquipmentConfig> EquipmentConfigMgr
        {
            get
            {
                return this.m_EquipmentConfigMgr;
            }
        }

        public int GetEquipmentConfigCount()
        {
            return this.m_EquipmentConfigMgr.GetDataCount();
        }

        public EquipmentConfig GetEquipmentConfig(int id)
        {
            return this.m_EquipmentConfigMgr.GetDataById(id);
        }


        #endregion


        public static EquipmentConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }
		
        public EquipmentConfigProvider()
        {
            this.m_EquipmentConfigMgr = new DataDictionaryMgr2<EquipmentConfig>();
        }
    }
}
