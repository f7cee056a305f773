/*
 * Carries three required ints as a protobuf-net message: a preset index, a skill ID and a slot
 * position. The properties only store and return what is set.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_MountSkill")]
    public class Msg_CL_MountSkill : global::ProtoBuf.IExtensible
    {
        private int _m_PresetIndex;
        private int _m_SkillID;
        private int _m_SlotPos;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_CL_MountSkill() {}
		
        /// <summary>
        /// Each field is written even at 0 because of IsRequired, so a reader cannot tell an
        /// explicit 0 from a property that was never set. Negative values are valid ints but take
        /// ten bytes each as plain varints.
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
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
