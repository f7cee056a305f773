/*
 * Returns a list of item GUIDs together with four required ints for total income, gold, money and
 * a result code, all in one protobuf-net message. The GUID list is a fixed, get-only instance that
 * deserialization fills. The ints are plain stored values.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_DiscardItemResult")]
    public class Msg_LC_DiscardItemResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null and never replaced. Merging new data into an existing instance appends GUIDs
        /// to those it already holds rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _m_ItemGuids = new global::System.Collections.Generic.List<ulong>();
        private int _m_TotalIncome;
        private int _m_Gold;
        private int _m_Money;
        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_DiscardItemResult() {}
		
        /// <summary>
        /// Unpacked repeated field: each GUID is written with its own tag 1. An empty list writes
        /// no bytes, so it reads back as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"m_ItemGuids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> m_ItemGuids
        {
            get { return _m_ItemGuids; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TotalIncome", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_TotalIncome
        {
            get { return _m_TotalIncome; }
            set { _m_TotalIncome = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Gold
        {
            get { return _m_Gold; }
            set { _m_Gold = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Money
        {
            get { return _m_Money; }
            set { _m_Money = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
