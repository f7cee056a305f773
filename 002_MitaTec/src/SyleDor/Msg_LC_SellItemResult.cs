/*
 * Returns an item GUID, an item count and a result code as required protobuf-net fields, followed
 * by four optional ints: Diamand, Money, TotalIncome and GoldCash. The optional ones are left off
 * the wire when they hold 0, so a reader gets 0 either way.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SellItemResult")]
    public class Msg_LC_SellItemResult : global::ProtoBuf.IExtensible
    {
        private ulong _ItemGuid;
        private int _ItemNum;
        private int _Result;
        private int _Diamand;
        private int _Money;
        private int _TotalIncome;
        private int _GoldCash;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_SellItemResult() {}
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set { _ItemNum = value; }
        }
        /// <summary>
        /// Tags 1 to 3 are required and always written. Tags 1 and 2 line up with Msg_CL_SellItem,
        /// which uses the same names and types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        /// <summary>
        /// IsRequired false together with DefaultValue 0 makes protobuf-net skip the field when it
        /// is 0. A missing field reads back as 0 because the backing field starts there. Changing
        /// the default would change which values are sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Diamand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Diamand
        {
            get { return _Diamand; }
            set { _Diamand = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Money
        {
            get { return _Money; }
            set { _Money = value; }
        }
        /// <summary>
        /// Same optional rule as tag 4: a TotalIncome of 0 is not written, so an explicit 0 and a
        /// missing value look the same to the reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"TotalIncome", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int TotalIncome
        {
            get { return _TotalIncome; }
            set { _TotalIncome = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GoldCash
        {
            get { return _GoldCash; }
            set { _GoldCash = value; }
        }
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
