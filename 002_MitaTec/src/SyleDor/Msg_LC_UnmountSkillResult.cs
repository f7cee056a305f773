/*
 * Returns a preset index, a slot position and a result code as three required int fields of a
 * protobuf-net message, with no logic beyond storing them.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_UnmountSkillResult")]
    public class Msg_LC_UnmountSkillResult : global::ProtoBuf.IExtensible
    {
        private int _m_PresetIndex;
        private int _m_SlotPos;
        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_UnmountSkillResult() {}
		
        /// <summary>
        /// Tags 1 and 2 match Msg_CL_UnmountSkill. Tag 2 here is the slot, not the skill ID that
        /// tag 2 holds in Msg_LC_MountSkillResult.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PresetIndex
        {
            get { return _m_PresetIndex; }
            set { _m_PresetIndex = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_SlotPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SlotPos
        {
            get { return _m_SlotPos; }
            set { _m_SlotPos = value; }
        }
        /// <summary>
        /// Tag 3 carries the result and is written even when 0. Its values pass through unchecked,
        /// and a negative one takes ten bytes as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
