/*
 * Returns a preset index, a skill ID, a slot position and a result code as four required int
 * fields of one protobuf-net message, with no logic beyond storing them.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MountSkillResult")]
    public class Msg_LC_MountSkillResult : global::ProtoBuf.IExtensible
    {
        private int _m_PresetIndex;
        private int _m_SkillID;
        private int _m_SlotPos;
        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_MountSkillResult() {}
		
        /// <summary>
        /// Tags 1 to 3 match Msg_CL_MountSkill field for field, and the result is appended as tag
        /// 4. Only tag 4 has no counterpart in that message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PresetIndex
        {
            get { return _m_PresetIndex; }
            set { _m_PresetIndex = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SkillID
        {
            get { return _m_SkillID; }
            set { _m_SkillID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_SlotPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SlotPos
        {
            get { return _m_SlotPos; }
            set { _m_SlotPos = value; }
        }
        /// <summary>
        /// Tag 4 is written even when 0. The int is passed through unchecked, so any table of
        /// result values lives outside this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
