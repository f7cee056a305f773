/*
 * Holds the combo-kill notice table for corps battles and a singleton provider that picks the
 * notice for a given kill streak. Each row covers an inclusive streak range from KillStart to
 * KillEnd and carries two flags, each paired with a text key: one for the corps notice and one for
 * the chat broadcast. Rows load from DBC text or from binary int slots resolved through the same
 * BinaryTable, and the provider keeps them in a list manager with no id lookup. GetNoticeText and
 * GetChatNoticeText scan the rows for a matching range with the flag set, then pass the chosen key
 * through Dict and format it with camp, corps, user and streak count.
 */
namespace MitaTec
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    /// <summary>
    /// 军团战连杀公告表
    /// </summary>
    public sealed class CorpsComboKillText:IData2
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int m_Id;

        /// <summary>
        /// 最小连杀
        /// </summary>
        public int m_KillStart;

        /// <summary>
        /// 最大连杀
        /// </summary>
        public int m_KillEnd;

        /// <summary>
        /// 是否发布公告
        /// </summary>
        public bool m_NeedNotice;

        /// <summary>
        /// 军团公告
        /// </summary>
        public string m_Notice;

        /// <summary>
        /// 聊天框广播
        /// </summary>
        public bool m_NeedChatNotice;

        /// <summary>
        /// 聊天广播
        /// </summary>
        public string m_ChatNotice;

        #region 基本接口实现
        /// <summary>
        /// 从DBC文件进行加载
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_KillStart = DBCUtil.ExtractNumeric<int>(node, "KillStart", 0);
            m_KillEnd = DBCUtil.ExtractNumeric<int>(node, "KillEnd", 0);
            // Booleans have their own DBCUtil reader with false as fallback, so a row missing the
            // flag column never produces a notice.
            m_NeedNotice = DBCUtil.ExtractBool(node, "NeedNotice", false);
            m_Notice = DBCUtil.ExtractString(node, "Notice", "");
            m_NeedChatNotice = DBCUtil.ExtractBool(node, "NeedChatNotice", false);
            m_ChatNotice = DBCUtil.ExtractString(node, "ChatNotice", "");
            return true;
        }

        /// <summary>
        /// 从二进制表格进行数据加载
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
        	// GetRecord copies the bytes of record index into a DataStruct whose slots are
        	// resolved against the same table.
        	var record = GetRecord(table, index);
        	var dataByIndex = record;
        	m_Id = DBCUtil.ExtractInt(table, dataByIndex.m_Id, 0);
        	m_KillStart = DBCUtil.ExtractInt(table, dataByIndex.m_KillStart, 0);
        	m_KillEnd = DBCUtil.ExtractInt(table, dataByIndex.m_KillEnd, 0);
        	// A bool is read back from an int slot with ExtractBool, paired with the bool SetValue
        	// overload in AddToBinary.
        	m_NeedNotice = DBCUtil.ExtractBool(table, dataByIndex.m_NeedNotice, false);
        	m_Notice = DBCUtil.ExtractString(table, dataByIndex.m_Notice, "");
        	m_NeedChatNotice = DBCUtil.ExtractBool(table, dataByIndex.m_NeedChatNotice, false);
        	m_ChatNotice = DBCUtil.ExtractString(table, dataByIndex.m_ChatNotice, "");
            return true;
        }
        
        /// <summary>
        /// 将该条数据保存到二进制表格中
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
        	// The fallbacks here match both readers, so a row written and read back keeps the same
        	// defaults.
        	DataStruct ds = new DataStruct();
        	ds.m_Id = DBCUtil.SetValue(table, m_Id, 0);
        	ds.m_KillStart = DBCUtil.SetValue(table, m_KillStart, 0);
        	ds.m_KillEnd = DBCUtil.SetValue(table, m_KillEnd, 0);
        	ds.m_NeedNotice = DBCUtil.SetValue(table, m_NeedNotice, false);
        	ds.m_Notice = DBCUtil.SetValue(table, m_Notice, "");
        	ds.m_NeedChatNotice = DBCUtil.SetValue(table, m_NeedChatNotice, false);
        	ds.m_ChatNotice = DBCUtil.SetValue(table, m_ChatNotice, "");
        	// The struct becomes a new 28-byte array appended to the table's records.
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
        	/// Seven int slots give 28 bytes; the two bool fields each take a full int slot, and
        	/// the layout changes if fields are added or reordered.
        	/// </summary>
        	public int m_Id;
        	public int m_KillStart;
        	public int m_KillEnd;
        	public int m_NeedNotice;
        	public int m_Notice;
        	public int m_NeedChatNotice;
        	public int m_ChatNotice;
        }

        /// <summary>
        /// 从二进制表格中获取到指定的数据格式
        /// </summary>
        private unsafe DataStruct GetRecord(BinaryTable table, int index)
        {
        	var record = table.Records[index];
        	var dataByIndex = new DataStruct();
        	// Pins the array and reads 28 bytes from its start, so each stored record must be at
        	// least that long.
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
        		// Copies every slot into the array in the machine's byte order, which GetRecord
        		// reads back the same way.
        		var parser = (DataStruct*)ptr;
        		*parser = ds;
        	}
        	return record;
        }
    }

    /// <summary>
    /// 数据类CorpsComboKillText的读取接口
    /// </summary>
    public sealed class CorpsComboKillTextProvider
    {
        #region 字段
        /// <summary>
        /// 数据读取对象
        /// </summary>
        DataListMgr2<CorpsComboKillText> m_CorpsComboKillTextMgr;
        #endregion
        
        #region 公开接口

        /// <summary>
        /// 从服务器器数据文件中加载
        /// </summary>
        public void LoadForServer()
        {
            // The only preset path here is the server one; other callers must pass a path to Load.
            var file = @"DataTemplate/Config4/CorpsComboKillText";
            Load(file);
        }
        
        /// <summary>
        /// 从指定文件中加载数据
        /// </summary>
        public void Load(string file)
        {
        	// Binary is tried first by absolute path; otherwise the same relative name is read as
        	// DBC text.
        	if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
        	{
        		m_CorpsComboKillTextMgr.CollectDataFromBinary(file);
        		return;
        	}
        	
        	m_CorpsComboKillTextMgr.CollectDataFromDBC(file);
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
            // Empties the list; the notice lookups return empty strings until data is loaded
            // again.
            m_CorpsComboKillTextMgr.Clear();
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// 获取数据集合
        /// </summary>
        public DataListMgr2<CorpsComboKillText> CorpsComboKillTextMgr
        {
            get { return m_CorpsComboKillTextMgr; }
        }
        #endregion
        
        #region 操作接口

        /// <summary>
        /// 返回符合条件的记录数
        /// </summary>
        public int GetCorpsComboKillTextCount()
        {
            // Counts every loaded row, whatever its range or flags.
            return m_CorpsComboKillTextMgr.GetDataCount();
        }

        #endregion
        
        #region 内部接口
        /// <summary>
        /// 构造函数
        /// </summary>
        public CorpsComboKillTextProvider()
        {
            // 创建数据仓库
            m_CorpsComboKillTextMgr = new DataListMgr2<CorpsComboKillText>();
        }
        
        /// <summary>
        /// 唯一实例
        /// </summary>
        private static CorpsComboKillTextProvider s_Instance = new CorpsComboKillTextProvider();
        
        /// <summary>
        /// 获取实例
        /// </summary>
        public static CorpsComboKillTextProvider Instance
        {
            get { return CorpsComboKillTextProvider.s_Instance; }
        }
        #endregion

        #region 数据操作接口

        /// <summary>
        /// Example: comboKill 5 and a row with range 3 to 10, NeedNotice true and key K give
        /// Dict.Get(K) formatted with {0} camp, {1} corps, {2} user, {3} 5. With no match the
        /// result is empty and Dict is not called; string.Format throws if the text uses an index
        /// above {3}.
        /// </summary>
        public string GetNoticeText(string campName, string corpsName, string userName, int comboKill)
        {
            string noticeText = string.Empty;
            // With an int argument this calls the GetNoticeText overload that returns the raw key.
            string noticeTextKey = GetNoticeText(comboKill);
            if (!string.IsNullOrEmpty(noticeTextKey))
            {
                noticeText = string.Format(Dict.Get(noticeTextKey), campName, corpsName, userName, comboKill);
            }
            return noticeText;
        }

        /// <summary>
        /// Same steps as GetNoticeText, but the key comes from the chat broadcast column, selected
        /// by NeedChatNotice.
        /// </summary>
        public string GetChatNoticeText(string campName, string corpsName, string userName, int comboKill)
        {
            string noticeText = string.Empty;
            string noticeTextKey = GetChatNoticeText(comboKill);
            if (!string.IsNullOrEmpty(noticeTextKey))
            {
                noticeText = string.Format(Dict.Get(noticeTextKey), campName, corpsName, userName, comboKill);
            }
            return noticeText;
        }

        /// <summary>
        /// Both bounds are inclusive, and the loop never breaks, so with overlapping rows the last
        /// match in list order wins: rows 1–5 and 3–8, both flagged, give the second row's key for
        /// comboKill 4.
        /// </summary>
        public string GetNoticeText(int comboKill)
        {
            string noticeText = string.Empty;
            var comboKillTextList = m_CorpsComboKillTextMgr.GetData();
            foreach (var comboKillText in comboKillTextList)
            {
                // A row with the flag off is skipped even when its range matches, so an earlier
                // flagged row can still supply the key; a row whose KillStart exceeds KillEnd
                // never matches.
                if (comboKillText.m_KillStart <= comboKill && comboKillText.m_KillEnd >= comboKill && comboKillText.m_NeedNotice)
                {
                    // If the winning row's key is empty, the result is empty, and
                    // GetNoticeText(string, …) then returns no text.
                    noticeText = comboKillText.m_Notice;
                }
            }
            return noticeText;
        }

        /// <summary>
        /// Same scan as GetNoticeText(int) but gated by NeedChatNotice and returning ChatNotice;
        /// the last matching row still wins.
        /// </summary>
        public string GetChatNoticeText(int comboKill)
        {
            string noticeText = string.Empty;
            var comboKillTextList = m_CorpsComboKillTextMgr.GetData();
            foreach (var comboKillText in comboKillTextList)
            {
                if (comboKillText.m_KillStart <= comboKill && comboKillText.m_KillEnd >= comboKill && comboKillText.m_NeedChatNotice)
                {
                    noticeText = comboKillText.m_ChatNotice;
                }
            }

            // Empty when no row matches or the winning row's chat key is empty.
            return noticeText;
        }
        #endregion
    }
}
