/*
 * Carries a preset index and a slot position as two required ints in a protobuf-net message, with
 * no logic beyond storing them.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_UnmountSkill")]
    public class Msg_CL_UnmountSkill : global::ProtoBuf.IExtensible
    {
        private int _m_PresetIndex;
        private int _m_SlotPos;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_CL_UnmountSkill() {}
		
        /// <summary>
        /// Tag 2 here is the slot position, whereas in Msg_CL_MountSkill tag 2 is the skill ID. The
        /// two messages therefore cannot be read as each other's type without mixing up fields.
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
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
