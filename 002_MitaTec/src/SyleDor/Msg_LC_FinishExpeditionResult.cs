/*
 * Holds eight required ints as one protobuf-net message: scene ID, tollgate number, hp, mp, rage,
 * a result code, and maximum hp and mp. Tags 1 to 5 match those of Msg_CL_FinishExpedition, but
 * from tag 6 on the two differ. Tag 6 is m_Result here and m_PartnerId there, and m_HpMax and
 * m_MpMax sit at tags 7 and 8 here instead of 8 and 9.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_FinishExpeditionResult")]
    public class Msg_LC_FinishExpeditionResult : global::ProtoBuf.IExtensible
    {
        private int _m_SceneId;
        private int _m_TollgateNum;
        private int _m_Hp;
        private int _m_Mp;
        private int _m_Rage;
        private int _m_Result;
        private int _m_HpMax;
        private int _m_MpMax;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_FinishExpeditionResult() {}
		
        /// <summary>
        /// IsRequired forces every field onto the wire even at 0. TwosComplement uses plain varint,
        /// so a negative hp or result value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SceneId
        {
            get { return _m_SceneId; }
            set { _m_SceneId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TollgateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_TollgateNum
        {
            get { return _m_TollgateNum; }
            set { _m_TollgateNum = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Hp
        {
            get { return _m_Hp; }
            set { _m_Hp = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Mp
        {
            get { return _m_Mp; }
            set { _m_Mp = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Rage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Rage
        {
            get { return _m_Rage; }
            set { _m_Rage = value; }
        }
        /// <summary>
        /// m_Result is stored as an unchecked int; any meaning of its values lives with the code
        /// that sets and reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        /// <summary>
        /// The maxima come after m_Result, so they use tags 7 and 8 here. Copying values to or from
        /// Msg_CL_FinishExpedition must go by property, not by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_HpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_HpMax
        {
            get { return _m_HpMax; }
            set { _m_HpMax = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_MpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_MpMax
        {
            get { return _m_MpMax; }
            set { _m_MpMax = value; }
        }
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
