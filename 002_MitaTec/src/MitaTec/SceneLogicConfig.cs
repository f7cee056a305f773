/*
 * Describes one scene logic entry: its ID, logic type, client and server flags, and up to sixteen
 * string parameters. A row is filled from a DBC text row or from a fixed-size binary record.
 * Either path ends in OnAfterLoad, which copies the first m_ParamNum parameters into the m_Params
 * array. AddToBinary writes the fields back in the Input layout, so the two binary methods and
 * Input must keep the same field order.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 场景Logic配置
    /// </summary>
    public sealed class SceneLogicConfig : IData2
    {
        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        public int m_Id;      

        /// <summary>
        /// 逻辑类型
        /// </summary>
        public int m_LogicId;

        /// <summary>
        /// 是否需要客户端创建
        /// </summary>
        public bool m_IsClient;

        /// <summary>
        /// 是否需求服务器创建
        /// (如果客户端或者服务器需要的话，就需要通过呢个标记来区别)
        /// </summary>
        public bool m_IsServer;

        /// <summary>
        /// 参数个数
        /// </summary>
        public int m_ParamNum;

        /// <summary>
        /// 参数0
        /// </summary>
        public string m_Param0;
        /// <summary>
        /// 参数1
        /// </summary>
        public string m_Param1;
        /// <summary>
        /// 参数2
        /// </summary>
        public string m_Param2;
        /// <summary>
        /// 参数3
        /// </summary>
        public string m_Param3;
        /// <summary>
        /// 参数4
        /// </summary>
        public string m_Param4;
        /// <summary>
        /// 参数5
        /// </summary>
        public string m_Param5;
        /// <summary>
        /// 参数6
        /// </summary>
        public string m_Param6;
        /// <summary>
        /// 参数7
        /// </summary>
        public string m_Param7;
        /// <summary>
        /// 参数8
        /// </summary>
        public string m_Param8;
        /// <summary>
        /// 参数9
        /// </summary>
        public string m_Param9;
        /// <summary>
        /// 参数10
        /// </summary>
        public string m_Param10;
        /// <summary>
        /// 参数11
        /// </summary>
        public string m_Param11;
        /// <summary>
        /// 参数12
        /// </summary>
        public string m_Param12;
        /// <summary>
        /// 参数13
        /// </summary>
        public string m_Param13;
        /// <summary>
        /// 参数14
        /// </summary>
        public string m_Param14;
        /// <summary>
        /// 参数15
        /// </summary>
        public string m_Param15;

        /// <summary>
        /// Built by OnAfterLoad from m_Param0 onward and m_ParamNum entries long. It is assigned
        /// only when m_ParamNum is positive, so it stays null on a fresh row with no parameters.
        /// </summary>
        public string[] m_Params;


        #endregion

        /// <summary>
        /// Reads every column by its header, with 0, false or an empty string as the default passed
        /// to DBCUtil. The binary read and write use the same defaults.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {

            // Unlike SceneFsparaConfig, the ID defaults to 0 here.
            m_Id         = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            m_LogicId    = DBCUtil.ExtractNumeric<int>(node, "LogicID", 0);
            m_IsClient   = DBCUtil.ExtractBool(node, "IsClient", false);
            m_IsServer   = DBCUtil.ExtractBool(node, "IsServer", false);
            m_ParamNum   = DBCUtil.ExtractNumeric<int>(node, "ParamNum", 0);
            m_Param0     = DBCUtil.ExtractString(node, "Param0", "");
            m_Param1     = DBCUtil.ExtractString(node, "Param1", "");
            m_Param2     = DBCUtil.ExtractString(node, "Param2", "");
            m_Param3     = DBCUtil.ExtractString(node, "Param3", "");
            m_Param4     = DBCUtil.ExtractString(node, "Param4", "");
            m_Param5     = DBCUtil.ExtractString(node, "Param5", "");
            m_Param6     = DBCUtil.ExtractString(node, "Param6", "");
            m_Param7     = DBCUtil.ExtractString(node, "Param7", "");
            m_Param8     = DBCUtil.ExtractString(node, "Param8", "");
            m_Param9     = DBCUtil.ExtractString(node, "Param9", "");
            m_Param10    = DBCUtil.ExtractString(node, "Param10", "");
            m_Param11    = DBCUtil.ExtractString(node, "Param11", "");
            m_Param12    = DBCUtil.ExtractString(node, "Param12", "");
            m_Param13    = DBCUtil.ExtractString(node, "Param13", "");
            m_Param14    = DBCUtil.ExtractString(node, "Param14", "");
            m_Param15    = DBCUtil.ExtractString(node, "Param15", "");

            // Must come after m_ParamNum and all sixteen parameters are set, because OnAfterLoad
            // copies from them.
            OnAfterLoad();
            return true;
        }

        /// <summary>
        /// The record at index is reinterpreted as an Input. Each int in it comes back through
        /// DBCUtil against the table: the flags as bools and the parameter columns as strings.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            Input currentData = ReadFromBuffer(table, index);
            m_Id = DBCUtil.ExtractInt(table, currentData.m_Id, 0);
            m_LogicId = DBCUtil.ExtractInt(table, currentData.m_LogicId, 0);
            m_IsClient = DBCUtil.ExtractBool(table, currentData.m_IsClient, false);
            m_IsServer = DBCUtil.ExtractBool(table, currentData.m_IsServer, false);
            m_ParamNum = DBCUtil.ExtractInt(table, currentData.m_ParamNum, 0);
            m_Param0 = DBCUtil.ExtractString(table, currentData.m_Param0, "");
            m_Param1 = DBCUtil.ExtractString(table, currentData.m_Param1, "");
            m_Param2 = DBCUtil.ExtractString(table, currentData.m_Param2, "");
            m_Param3 = DBCUtil.ExtractString(table, currentData.m_Param3, "");
            m_Param4 = DBCUtil.ExtractString(table, currentData.m_Param4, "");
            m_Param5 = DBCUtil.ExtractString(table, currentData.m_Param5, "");
            m_Param6 = DBCUtil.ExtractString(table, currentData.m_Param6, "");
            m_Param7 = DBCUtil.ExtractString(table, currentData.m_Param7, "");
            m_Param8 = DBCUtil.ExtractString(table, currentData.m_Param8, "");
            m_Param9 = DBCUtil.ExtractString(table, currentData.m_Param9, "");
            m_Param10 = DBCUtil.ExtractString(table, currentData.m_Param10, "");
            m_Param11 = DBCUtil.ExtractString(table, currentData.m_Param11, "");
            m_Param12 = DBCUtil.ExtractString(table, currentData.m_Param12, "");
            m_Param13 = DBCUtil.ExtractString(table, currentData.m_Param13, "");
            m_Param14 = DBCUtil.ExtractString(table, currentData.m_Param14, "");
            m_Param15 = DBCUtil.ExtractString(table, currentData.m_Param15, "");
            OnAfterLoad();
            return true;
        }

        /// <summary>
        /// Each field, bools and strings included, is converted with DBCUtil.SetValue into the int
        /// kept in Input. The raw struct bytes are then appended as one record of table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            Input currentData = new Input() 
            {
                 m_Id   =   DBCUtil.SetValue(table,  m_Id,     0),
                m_LogicId = DBCUtil.SetValue(table, m_LogicId, 0),
                m_IsClient = DBCUtil.SetValue(table, m_IsClient, false),
                m_IsServer = DBCUtil.SetValue(table, m_IsServer, false),
                m_ParamNum = DBCUtil.SetValue(table, m_ParamNum, 0),
                m_Param0=DBCUtil.SetValue(table,m_Param0, ""),
                m_Param1 = DBCUtil.SetValue(table, m_Param1, ""),
                m_Param2 = DBCUtil.SetValue(table, m_Param2, ""),
                m_Param3 = DBCUtil.SetValue(table, m_Param3, ""),
                m_Param4 = DBCUtil.SetValue(table, m_Param4, ""),
                m_Param5 = DBCUtil.SetValue(table, m_Param5, ""),
                m_Param6 = DBCUtil.SetValue(table, m_Param6, ""),
                m_Param7 = DBCUtil.SetValue(table, m_Param7, ""),
                m_Param8 = DBCUtil.SetValue(table, m_Param8, ""),
                m_Param9 = DBCUtil.SetValue(table, m_Param9, ""),
                m_Param10 = DBCUtil.SetValue(table, m_Param10, ""),
                m_Param11 = DBCUtil.SetValue(table, m_Param11, ""),
                m_Param12 = DBCUtil.SetValue(table, m_Param12, ""),
                m_Param13 = DBCUtil.SetValue(table, m_Param13,""),
                m_Param14 = DBCUtil.SetValue(table, m_Param14,""),
                m_Param15 = DBCUtil.SetValue(table, m_Param15, ""),
            };
            byte[] Columns = StructToBuffer(currentData);
            table.Records.Add(Columns);
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Every column, including the two flags and the sixteen parameters, is stored as an int,
        /// and sequential layout keeps the bytes in declaration order. Adding, removing or
        /// reordering fields changes the record layout, so binary tables written with the old
        /// layout no longer line up.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Input
        {
            internal int m_Id;
            internal int m_LogicId;
            internal int m_IsClient;
            internal int m_IsServer;
            internal int m_ParamNum;
            internal int m_Param0;
            internal int m_Param1;
            internal int m_Param2;
            internal int m_Param3;
            internal int m_Param4;
            internal int m_Param5;
            internal int m_Param6;
            internal int m_Param7;
            internal int m_Param8;
            internal int m_Param9;
            internal int m_Param10;
            internal int m_Param11;
            internal int m_Param12;
            internal int m_Param13;
            internal int m_Param14;
            internal int m_Param15;
        }

        /// <summary>
        /// Reads the leading sizeof(Input) bytes of the record as an Input. The record must be at
        /// least that long, as records from StructToBuffer are.
        /// </summary>
        unsafe static Input ReadFromBuffer(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* numPtr = bytes)
            {
                return *(Input*)numPtr;
            }
        }

        /// <summary>
        /// Inverse of ReadFromBuffer: a new array exactly sizeof(Input) bytes long receives the
        /// struct's bytes.
        /// </summary>
        unsafe static byte[] StructToBuffer(Input s)
        {
            byte[] bytes = new byte[sizeof(Input)];
            fixed (byte* numPtr = bytes)
            {
                *(Input*)numPtr = s;
            }
            return bytes;
        }


        /// <summary>
        /// 参数处理方法
        /// </summary>
        private void OnAfterLoad()
        {
            // With m_ParamNum zero or negative nothing is built, and m_Params keeps whatever value
            // it already had.
            if (m_ParamNum > 0)
            {
                // tempStr fixes the order, so m_Params[i] is parameter i. m_ParamNum must not
                // exceed 16, the length of this array, or indexing it throws. Example: m_ParamNum
                // 3 gives m_Params = { m_Param0, m_Param1, m_Param2 } and ignores the rest.
                string[] tempStr = {m_Param0,m_Param1,m_Param2,m_Param3,
                                    m_Param4,m_Param5,m_Param6,m_Param7,
                                    m_Param8,m_Param9,m_Param10,m_Param11,
                                    m_Param12,m_Param13,m_Param14,m_Param15};
                // Allocates exactly m_ParamNum slots, so m_Params.Length reports the configured
                // count, not sixteen.
                m_Params = new string[m_ParamNum];
                for (int i = 0; i < m_ParamNum; i++)
                {
                    m_Params[i] = tempStr[i];
                }
            }
        }
    }
}
