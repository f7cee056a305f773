/*
 * Holds nine required int fields as one protobuf-net message: a scene and tollgate number, current
 * hp, mp and rage, two partner values, and maximum hp and mp. The properties only pass values to
 * and from their backing fields, so nothing is checked or clamped here. Any range rule must be
 * applied by the code that fills or reads the message.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_FinishExpedition")]
    public class Msg_CL_FinishExpedition : global::ProtoBuf.IExtensible
    {
        private int _m_SceneId;
        private int _m_TollgateNum;
        private int _m_Hp;
        private int _m_Mp;
        private int _m_Rage;
        private int _m_PartnerId;
        private int _m_PartnerHpPer;
        private int _m_HpMax;
        private int _m_MpMax;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_CL_FinishExpedition() {}
		
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it is 0, so all nine tags appear
        /// on the wire. TwosComplement is plain varint, so a negative value such as -1 costs ten
        /// bytes instead of one.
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
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_PartnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PartnerId
        {
            get { return _m_PartnerId; }
            set { _m_PartnerId = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_PartnerHpPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PartnerHpPer
        {
            get { return _m_PartnerHpPer; }
            set { _m_PartnerHpPer = value; }
        }
        /// <summary>
        /// Tags 8 and 9 follow the partner fields instead of sitting next to m_Hp and m_Mp. The
        /// wire format matches on tag numbers, not on declaration order, so renumbering them breaks
        /// reading bytes written with the old numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_HpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_HpMax
        {
            get { return _m_HpMax; }
            set { _m_HpMax = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_MpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_MpMax
        {
            get { return _m_MpMax; }
            set { _m_MpMax = value; }
        }
        #region IExtensible Members
        
        /// <summary>
        /// Lazily holds fields whose tags this class does not declare, so unknown data survives a
        /// read and re-write. With createIfMissing false it returns null when nothing was stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
