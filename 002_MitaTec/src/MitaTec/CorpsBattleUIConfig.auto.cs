/*
 * Holds the corps battle UI settings (camp dictionary ids, camp sprite names, a refresh interval
 * and camp name keys) and the singleton provider that loads and serves them. Each record can be
 * filled from a named-column DBC row, or from a fixed-layout binary record in which every field
 * takes an int slot that DBCUtil turns into a value through the same BinaryTable. AddToBinary and
 * CollectDataFromBinary must use the same DataStruct layout and the same defaults, or a written
 * table reads back wrong. The provider's Load picks binary when the file is a valid binary table
 * and DBC text otherwise. GetCampName reads the record with id 1 and passes one of its camp name
 * strings through Dict.
 */
namespace MitaTec
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    
    /// <summary>
    /// 军团战界面相关配置
    /// </summary>
    public sealed class CorpsBattleUIConfig:IData2
    {
        /// <summary>
        /// 唯一的Id
        /// </summary>
        public int m_Id;

        /// <summary>
        /// 白方战斗UI字典
        /// </summary>
        public int m_WhiteCampDict;

        /// <summary>
        /// 白方图标
        /// </summary>
        public string m_WhiteCampSprite;

        /// <summary>
        /// 黑方战斗UI字典
        /// </summary>
        public int m_BlackCampDict;

        /// <summary>
        /// 黑方图标
        /// </summary>
        public string m_BlackCampSprit;

        /// <summary>
        /// 刷新频率
        /// </summary>
        public long m_RefreshInterval;

        /// <summary>
        /// 白方阵营名字
        /// </summary>
        public string m_WhiteCampName;

        /// <summary>
        /// 黑方阵营名字
        /// </summary>
        public string m_BlackCampName;

        #region 基本接口实现
        /// <summary>
        /// 从DBC文件进行加载
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is looked up by its header name, with the third argument as the
            // fallback; CollectDataFromBinary and AddToBinary use the same fallbacks, so both load
            // paths give the same values for missing data.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_WhiteCampDict = DBCUtil.ExtractNumeric<int>(node, "WhiteCampDict", 0);
            m_WhiteCampSprite = DBCUtil.ExtractString(node, "WhiteCampSprite", "");
            m_BlackCampDict = DBCUtil.ExtractNumeric<int>(node, "BlackCampDict", 0);
            // The lookup key must match the table's column header exactly, so it keeps the same
            // spelling as the field.
            m_BlackCampSprit = DBCUtil.ExtractString(node, "BlackCampSprit", "");
            m_RefreshInterval = DBCUtil.ExtractNumeric<long>(node, "RefreshInterval", 0L);
            m_WhiteCampName = DBCUtil.ExtractString(node, "WhiteCampName", "");
            m_BlackCampName = DBCUtil.ExtractString(node, "BlackCampName", "");
            // Returns true whatever the columns held, so a row with every column missing still
            // loads with all defaults.
            return true;
        }

        /// <summary>
        /// 从二进制表格进行数据加载
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
        	// GetRecord copies the raw bytes of record index into a DataStruct; the slots are then
        	// resolved against the same table.
        	var record = GetRecord(table, index);
        	var dataByIndex = record;
        	// Ints, strings and the long all arrive as int slots, so the Extract method chosen for
        	// each line decides the field's type, not the slot.
        	m_Id = DBCUtil.ExtractInt(table, dataByIndex.m_Id, 0);
        	m_WhiteCampDict = DBCUtil.ExtractInt(table, dataByIndex.m_WhiteCampDict, 0);
        	m_WhiteCampSprite = DBCUtil.ExtractString(table, dataByIndex.m_WhiteCampSprite, "");
        	m_BlackCampDict = DBCUtil.ExtractInt(table, dataByIndex.m_BlackCampDict, 0);
        	m_BlackCampSprit = DBCUtil.ExtractString(table, dataByIndex.m_BlackCampSprit, "");
        	// ExtractLong pairs with the long SetValue overload used for this field in
        	// AddToBinary; the long value itself is recovered through the table, not held in the
        	// int slot.
        	m_RefreshInterval = DBCUtil.ExtractLong(table, dataByIndex.m_RefreshInterval, 0L);
        	m_WhiteCampName = DBCUtil.ExtractString(table, dataByIndex.m_WhiteCampName, "");
        	m_BlackCampName = DBCUtil.ExtractString(table, dataByIndex.m_BlackCampName, "");
            return true;
        }
        
        /// <summary>
        /// 将该条数据保存到二进制表格中
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
        	// The byte layout comes from DataStruct's declaration order, so the order of these
        	// assignments does not matter, but each slot must get the field whose Extract call
        	// reads it.
        	DataStruct ds = new DataStruct();
        	ds.m_Id = DBCUtil.SetValue(table, m_Id, 0);
        	ds.m_WhiteCampDict = DBCUtil.SetValue(table, m_WhiteCampDict, 0);
        	ds.m_WhiteCampSprite = DBCUtil.SetValue(table, m_WhiteCampSprite, "");
        	ds.m_BlackCampDict = DBCUtil.SetValue(table, m_BlackCampDict, 0);
        	ds.m_BlackCampSprit = DBCUtil.SetValue(table, m_BlackCampSprit, "");
        	ds.m_RefreshInterval = DBCUtil.SetValue(table, m_RefreshInterval, 0L);
        	ds.m_WhiteCampName = DBCUtil.SetValue(table, m_WhiteCampName, "");
        	ds.m_BlackCampName = DBCUtil.SetValue(table, m_BlackCampName, "");
        	// The struct is copied into a new 32-byte array and appended, so the new record's
        	// index is the record count before the add.
        	var record = GetBytes(ds);
        	table.Records.Add(record);
        }
        
        /// <summary>
        /// 返回该条数据的编号
        /// </summary>
        public int GetId()
        {
        	return m_Id;
        }
        #endregion
        
        /// <summary>
        /// 二进制的数据格式
        /// </summary>
        private unsafe struct DataStruct {
        	/// <summary>
        	/// Eight int fields give sizeof(DataStruct) = 8 × 4 = 32 bytes. Adding, removing or
        	/// reordering fields changes the layout, and records written under the old layout then
        	/// parse into the wrong slots.
        	/// </summary>
        	public int m_Id;
        	public int m_WhiteCampDict;
        	public int m_WhiteCampSprite;
        	public int m_BlackCampDict;
        	public int m_BlackCampSprit;
        	public int m_RefreshInterval;
        	public int m_WhiteCampName;
        	public int m_BlackCampName;
        }

        /// <summary>
        /// 从二进制表格中获取到指定的数据格式
        /// </summary>
        private unsafe DataStruct GetRecord(BinaryTable table, int index)
        {
        	var record = table.Records[index];
        	var dataByIndex = new DataStruct();
        	// Pinning keeps the byte array from moving while the pointer is used; the cast reads
        	// 32 bytes from its start, so the stored record must hold at least that many, as
        	// GetBytes produces.
        	fixed (byte* parser = record) {
        		dataByIndex = *((DataStruct*)parser);
        	}
        	return dataByIndex;
        }
        
        /// <summary>
        /// 序列化为二进制
        /// </summary>
        private static unsafe byte[] GetBytes(DataStruct ds)
        {
        	// Sized exactly to the struct, 32 bytes here, which is the length GetRecord expects to
        	// read back.
        	var record = new byte[sizeof(DataStruct)];
        	fixed (byte* ptr = record) {
        		// Writing through the pointer copies every slot in the machine's byte order, the
        		// same order GetRecord reads them in.
        		var parser = (DataStruct*)ptr;
        		*parser = ds;
        	}
        	return record;
        }
    }

    /// <summary>
    /// 数据类CorpsBattleUIConfig的读取接口
    /// </summary>
    public sealed class CorpsBattleUIConfigProvider
    {
        #region 字段
        /// <summary>
        /// 数据读取对象
        /// </summary>
        DataDictionaryMgr2<CorpsBattleUIConfig> m_CorpsBattleUIConfigMgr;
        #endregion
        
        #region 公开接口
        /// <summary>
        /// 从客户端数据文件中加载
        /// </summary>
        public void LoadForClient()
        {
            // Relative path; Load resolves it through HomePath only for the binary check.
            var file = @"Config/game4/CorpsBattleUIConfig";
            Load(file);
        }

        /// <summary>
        /// 从服务器器数据文件中加载
        /// </summary>
        public void LoadForServer()
        {
            var file = @"DataTemplate/Config4/CorpsBattleUIConfig";
            Load(file);
        }
        
        /// <summary>
        /// 从指定文件中加载数据
        /// </summary>
        public void Load(string file)
        {
        	// The binary check uses the absolute path while both managers receive the relative
        	// file name; if the file is not a valid binary table, the same name is read as DBC
        	// text.
        	if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
        	{
        		m_CorpsBattleUIConfigMgr.CollectDataFromBinary(file);
        		return;
        	}
        	
        	m_CorpsBattleUIConfigMgr.CollectDataFromDBC(file);
        }
        
        /// <summary>
        /// 将数据保存到二进制文件中
        /// </summary>
        public void Save(string file)
        {
        }

        /// <summary>
        /// 清除所有数据
        /// </summary>
        public void Clear()
        {
            // Empties the manager; a later Load is needed before lookups find records again.
            m_CorpsBattleUIConfigMgr.Clear();
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// 获取数据集合
        /// </summary>
        public DataDictionaryMgr2<CorpsBattleUIConfig> CorpsBattleUIConfigMgr
        {
            get { return m_CorpsBattleUIConfigMgr; }
        }
        #endregion
        
        #region 操作接口

        /// <summary>
        /// 返回符合条件的记录数
        /// </summary>
        public int GetCorpsBattleUIConfigCount()
        {
            return m_CorpsBattleUIConfigMgr.GetDataCount();
        }
        
        /// <summary>
        /// 返回指定的记录
        /// </summary>
        public CorpsBattleUIConfig GetCorpsBattleUIConfig(int id)
        {
            return m_CorpsBattleUIConfigMgr.GetDataById(id);
        }
        #endregion
        
        #region 内部接口
        /// <summary>
        /// 构造函数
        /// </summary>
        public CorpsBattleUIConfigProvider()
        {
            // 创建数据仓库
            m_CorpsBattleUIConfigMgr = new DataDictionaryMgr2<CorpsBattleUIConfig>();
        }
        
        /// <summary>
        /// 唯一实例
        /// </summary>
        private static CorpsBattleUIConfigProvider s_Instance = new CorpsBattleUIConfigProvider();
        
        /// <summary>
        /// 获取实例
        /// </summary>
        public static CorpsBattleUIConfigProvider Instance
        {
            // s_Instance is built by the static initializer, so the provider and its empty manager
            // exist before the first access; no data is present until a Load method runs.
            get { return CorpsBattleUIConfigProvider.s_Instance; }
        }
        #endregion
        
        #region 数据接口
        /// <summary>
        /// Always asks for id 1, so the table is read as a single-row configuration and other rows
        /// are ignored here.
        /// </summary>
        public CorpsBattleUIConfig GetConfig()
        {
            return m_CorpsBattleUIConfigMgr.GetDataById(1);
        }

        /// <summary>
        /// 获取军团战阵营名称
        /// </summary>
        public string GetCampName(CorpsBattleCamp camp)
        {
            // Stays empty when there is no record with id 1 or when camp is neither the white nor
            // the black value.
            string campName = string.Empty;
            CorpsBattleUIConfig config = GetConfig();
            if (null != config)
            {
                if (camp == CorpsBattleCamp.CorpsCampWhite)
                {
                    // The stored name is passed through Dict.Get, and that result, not the raw
                    // column text, is returned.
                    campName = Dict.Get(config.m_WhiteCampName);
                }
                else if (camp == CorpsBattleCamp.CorpsCampBlack)
                {
                    campName = Dict.Get(config.m_BlackCampName);
                }
            }
            return campName;
        }
        #endregion
    }
}
