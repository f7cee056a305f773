/*
 * Holds seven required ints as one protobuf-net message: a tollgate number, hp, mp, rage, a
 * diamond amount, a result code and a gold-cash amount. It shares the tollgate, hp, mp and rage
 * names with the finish-expedition messages, but numbers them from tag 1 here. The layouts are
 * therefore not interchangeable.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ExpeditionSweepResult")]
    public class Msg_LC_ExpeditionSweepResult : global::ProtoBuf.IExtensible
    {
        private int _m_TollgateNum;
        private int _m_Hp;
        private int _m_Mp;
        private int _m_Rage;
        private int _m_Diamond;
        private int _m_Result;
        private int _m_GoldCash;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_ExpeditionSweepResult() {}
		
        /// <summary>
        /// All seven tags are required, so each is written even when 0. The message therefore
        /// always carries every field, and a zero amount is sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TollgateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_TollgateNum
        {
            get { return _m_TollgateNum; }
            set { _m_TollgateNum = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Hp
        {
            get { return _m_Hp; }
            set { _m_Hp = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Mp
        {
            get { return _m_Mp; }
            set { _m_Mp = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Rage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Rage
        {
            get { return _m_Rage; }
            set { _m_Rage = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Diamond
        {
            get { return _m_Diamond; }
            set { _m_Diamond = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        /// <summary>
        /// m_GoldCash takes tag 7, after m_Result at tag 6. protobuf-net matches on these numbers,
        /// so changing one breaks reading data written by the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_GoldCash
        {
            get { return _m_GoldCash; }
            set { _m_GoldCash = value; }
        }
        #region IExtensible Members
        
        /// <summary>
        /// Keeps fields with undeclared tags, so extra data from a sender survives a read and a
        /// re-write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
