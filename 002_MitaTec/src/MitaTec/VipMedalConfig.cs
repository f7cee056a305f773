/*
 * Holds one VIP medal row (level, cost, item id and icon name) and moves it between two stored
 * forms. One form is a DBC text row read by column name. The other is a BinaryTable whose records
 * are fixed-size blocks of bytes. AddToBinary turns each field into an int through
 * DBCUtil.SetValue and packs the ints with SetData. CollectDataFromBinary unpacks them with
 * GetData and hands each int back to DBCUtil to recover the value. Both read paths end by calling
 * OnLoad.
 */
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class VipMedalConfig : IData2
    {
        /// <summary>
        /// Sequential layout keeps the four ints in declaration order, so a record is 16 bytes and
        /// GetData and SetData agree on where each field sits. Reordering or adding fields changes
        /// the meaning of every record already stored.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct VipMedalRecord
        {
            internal int VipLevel;
            internal int Cost;
            internal int ItemId;
            internal int Icon;
        }
        
        #region 属性定义
        public int m_VipLevel;
        public int m_Cost;
        public int m_ItemId;
        /// <summary>
        /// The icon is a string here but an int in the record. That int is whatever
        /// DBCUtil.SetValue returned for this string, and only ExtractString with the same table
        /// turns it back into text.
        /// </summary>
        public string m_Icon;
        #endregion
        #region 从DBC中读取数据
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_VipLevel =  DBCUtil.ExtractNumeric<int>(node, "vip等级", 0);
            this.m_Cost =  DBCUtil.ExtractNumeric<int>(node, "花费", 0);
            this.m_ItemId =  DBCUtil.ExtractNumeric<int>(node, "道具ID", 0);
            this.m_Icon =  DBCUtil.ExtractString(node, "图标", "");

            this.OnLoad();
            return true;
        }
        #endregion
        #region 从Binary中读取数据
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            VipMedalRecord def = GetData(table, index);

            this.m_VipLevel =  DBCUtil.ExtractInt(table, def.VipLevel, 0);
            this.m_Cost =  DBCUtil.ExtractInt(table, def.Cost, 0);
            this.m_ItemId =  DBCUtil.ExtractInt(table, def.ItemId, 0);
            this.m_Icon =  DBCUtil.ExtractString(table, def.Icon, "");

            this.OnLoad();
            return true;
        }
        #endregion
        #region 添加数据到Binary中
        public void AddToBinary(BinaryTable table)
        {
            VipMedalRecord def = new VipMedalRecord();
            
            def.VipLevel = DBCUtil.SetValue(table, this.m_VipLevel, 0);
            def.Cost = DBCUtil.SetValue(table, this.m_Cost, 0);
            def.ItemId = DBCUtil.SetValue(table, this.m_ItemId, 0);
            def.Icon = DBCUtil.SetValue(table, this.m_Icon, "");
            
            byte[] row = SetData(def);
            table.Records.Add(row);
        }
        #endregion
        /// <summary>
        /// The VIP level doubles as this row's id.
        /// </summary>
        public int GetId( ) { return m_VipLevel;}

        #region 二进制处理方法
private unsafe VipMedalRecord GetData(BinaryTable table, int index)
        {
            byte[] record = table.Records[index];
            fixed (byte* b = record)
            {
                return *(VipMedalRecord*)b;
            }
        }

        private unsafe static byte[] SetData(VipMedalRecord def)
        {
            byte[] record = new byte[sizeof(VipMedalRecord)];
            fixed (byte* b = record)
            {
                VipMedalRecord* p = (VipMedalRecord*)b;
                *p = def;
            }

            return record;
        }
        #endregion       
        #region 数据加载后的构建其他

private void OnLoad()
        {
        }

        #endregion
    }
}
