/*
 * Holds per-chapter settings for corps instances (open and reset costs, maximum challenge count,
 * level limit, chapter name and UI background) and a singleton provider that loads them and looks
 * them up by id. A record fills from a named-column DBC row or from a binary record of int slots
 * resolved through the same BinaryTable, and AddToBinary writes that binary form. Both load paths
 * and the writer must share the DataStruct layout and the per-field defaults. Load uses the binary
 * form when the file is a valid binary table and falls back to DBC text.
 */
namespace MitaTec
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    /// <summary>
    /// 军团副本章节配置表
    /// </summary>
    public sealed class CorpsCharpterConfig:IData2
    {
        /// <summary>
        /// 章节ID
        /// </summary>
        public int CharpterId;

        /// <summary>
        /// 开启章节花费 钻石
        /// </summary>
        public int OpenCost;

        /// <summary>
        /// 重置花费
        /// </summary>
        public int ResetCost;

        /// <summary>
        /// 每一章节最大挑战次数
        /// </summary>
        public int MaxDareCount;

        /// <summary>
        /// 生存级别限制
        /// </summary>
        public int LevelLimit;

        /// <summary>
        /// 章节名称
        /// </summary>
        public string ChapterName;

        /// <summary>
        /// 副本UI的背景
        /// </summary>
        public string ChapterUI;

        #region 基本接口实现
        /// <summary>
        /// 从DBC文件进行加载
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is looked up by header name with the third argument as the fallback;
            // CharpterId is the column read here, not one named Id.
            CharpterId = DBCUtil.ExtractNumeric<int>(node, "CharpterId", 0);
            OpenCost = DBCUtil.ExtractNumeric<int>(node, "OpenCost", 0);
            ResetCost = DBCUtil.ExtractNumeric<int>(node, "ResetCost", 0);
            MaxDareCount = DBCUtil.ExtractNumeric<int>(node, "MaxDareCount", 0);
            // LevelLimit is the only field with a fallback of 1 rather than 0; the binary read and
            // AddToBinary repeat that 1, and all three must change together.
            LevelLimit = DBCUtil.ExtractNumeric<int>(node, "LevelLimit", 1);
            ChapterName = DBCUtil.ExtractString(node, "ChapterName", "");
            ChapterUI = DBCUtil.ExtractString(node, "ChapterUI", "");
            return true;
        }

        /// <summary>
        /// 从二进制表格进行数据加载
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
        	// GetRecord copies the bytes of record index into a DataStruct; each slot is then
        	// resolved against the same table.
        	var record = GetRecord(table, index);
        	var dataByIndex = record;
        	CharpterId = DBCUtil.ExtractInt(table, dataByIndex.m_CharpterId, 0);
        	OpenCost = DBCUtil.ExtractInt(table, dataByIndex.m_OpenCost, 0);
        	ResetCost = DBCUtil.ExtractInt(table, dataByIndex.m_ResetCost, 0);
        	MaxDareCount = DBCUtil.ExtractInt(table, dataByIndex.m_MaxDareCount, 0);
        	// Uses the same fallback of 1 as the DBC path, so a missing level limit gives 1 on
        	// either load path.
        	LevelLimit = DBCUtil.ExtractInt(table, dataByIndex.m_LevelLimit, 1);
        	// String fields also come from int slots; ExtractString turns the slot into text
        	// through the table.
        	ChapterName = DBCUtil.ExtractString(table, dataByIndex.m_ChapterName, "");
        	ChapterUI = DBCUtil.ExtractString(table, dataByIndex.m_ChapterUI, "");
            return true;
        }
        
        /// <summary>
        /// 将该条数据保存到二进制表格中
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
        	DataStruct ds = new DataStruct();
        	// Each SetValue call stores the value with the table and returns the int kept in the
        	// matching slot; the fallbacks match the ones used when reading.
        	ds.m_CharpterId = DBCUtil.SetValue(table, CharpterId, 0);
        	ds.m_OpenCost = DBCUtil.SetValue(table, OpenCost, 0);
        	ds.m_ResetCost = DBCUtil.SetValue(table, ResetCost, 0);
        	ds.m_MaxDareCount = DBCUtil.SetValue(table, MaxDareCount, 0);
        	ds.m_LevelLimit = DBCUtil.SetValue(table, LevelLimit, 1);
        	ds.m_ChapterName = DBCUtil.SetValue(table, ChapterName, "");
        	ds.m_ChapterUI = DBCUtil.SetValue(table, ChapterUI, "");
        	// The struct becomes a new 28-byte array appended to the table's records.
        	var record = GetBytes(ds);
        	table.Records.Add(record);
        }
        
        /// <summary>
        /// 返回该条数据的编号
        /// </summary>
        public int GetId()
        {
        	// Returns CharpterId, so GetCorpsCharpterConfig is called with the chapter id.
        	return CharpterId;
        }
        #endregion
        
        /// <summary>
        /// 二进制的数据格式
        /// </summary>
        private unsafe struct DataStruct {
        	/// <summary>
        	/// Seven int fields give sizeof(DataStruct) = 7 × 4 = 28 bytes; changing their number
        	/// or order changes the record layout for every stored record.
        	/// </summary>
        	public int m_CharpterId;
        	public int m_OpenCost;
        	public int m_ResetCost;
        	public int m_MaxDareCount;
        	public int m_LevelLimit;
        	public int m_ChapterName;
        	public int m_ChapterUI;
        }

        /// <summary>
        /// 从二进制表格中获取到指定的数据格式
        /// </summary>
        private unsafe DataStruct GetRecord(BinaryTable table, int index)
        {
        	var record = table.Records[index];
        	var dataByIndex = new DataStruct();
        	// Pins the array and reads 28 bytes from its start, so the stored record must be at
        	// least that long, as GetBytes produces.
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
        	var record = new byte[sizeof(DataStruct)];
        	fixed (byte* ptr = record) {
        		// Copies every slot into the array in the machine's byte order, matching what
        		// GetRecord reads.
        		var parser = (DataStruct*)ptr;
        		*parser = ds;
        	}
        	return record;
        }
    }

    /// <summary>
    /// 数据类CorpsCharpterConfig的读取接口
    /// </summary>
    public sealed class CorpsCharpterConfigProvider
    {
        #region 字段
        /// <summary>
        /// 数据读取对象
        /// </summary>
        DataDictionaryMgr2<CorpsCharpterConfig> m_CorpsCharpterConfigMgr;
        #endregion
        
        #region 公开接口
        /// <summary>
        /// 从客户端数据文件中加载
        /// </summary>
        public void LoadForClient()
        {
            // Relative path; Load resolves it with HomePath only for the binary check.
            var file = @"Config/game4/CorpsCharpter";
            Load(file);
        }

        /// <summary>
        /// 从服务器器数据文件中加载
        /// </summary>
        public void LoadForServer()
        {
            var file = @"DataTemplate/Config4/CorpsCharpter";
            Load(file);
        }
        
        /// <summary>
        /// 从指定文件中加载数据
        /// </summary>
        public void Load(string file)
        {
        	// Binary is tried first; if the absolute path is not a valid binary table, the same
        	// relative name is read as DBC text.
        	if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
        	{
        		m_CorpsCharpterConfigMgr.CollectDataFromBinary(file);
        		return;
        	}
        	
        	m_CorpsCharpterConfigMgr.CollectDataFromDBC(file);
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
            // Empties the manager; lookups find nothing until Load runs again.
            m_CorpsCharpterConfigMgr.Clear();
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// 获取数据集合
        /// </summary>
        public DataDictionaryMgr2<CorpsCharpterConfig> CorpsCharpterConfigMgr
        {
            get { return m_CorpsCharpterConfigMgr; }
        }
        #endregion
        
        #region 操作接口

        /// <summary>
        /// 返回符合条件的记录数
        /// </summary>
        public int GetCorpsCharpterConfigCount()
        {
            return m_CorpsCharpterConfigMgr.GetDataCount();
        }
        
        /// <summary>
        /// 返回指定的记录
        /// </summary>
        public CorpsCharpterConfig GetCorpsCharpterConfig(int id)
        {
            // Looks up by the value GetId returns, which here is CharpterId.
            return m_CorpsCharpterConfigMgr.GetDataById(id);
        }
        #endregion
        
        #region 内部接口
        /// <summary>
        /// 构造函数
        /// </summary>
        public CorpsCharpterConfigProvider()
        {
            // 创建数据仓库
            m_CorpsCharpterConfigMgr = new DataDictionaryMgr2<CorpsCharpterConfig>();
        }
        
        /// <summary>
        /// 唯一实例
        /// </summary>
        private static CorpsCharpterConfigProvider s_Instance = new CorpsCharpterConfigProvider();
        
        /// <summary>
        /// 获取实例
        /// </summary>
        public static CorpsCharpterConfigProvider Instance
        {
            // The instance is created by the static initializer; data still needs a Load call
            // before it can be read.
            get { return CorpsCharpterConfigProvider.s_Instance; }
        }
        #endregion
    }
}
