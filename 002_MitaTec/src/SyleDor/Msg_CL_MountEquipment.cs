/*
 * Pairs a 64-bit equipment GUID with an int position as a protobuf-net message of two required
 * fields, with no validation of either value.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_MountEquipment")]
    public class Msg_CL_MountEquipment : global::ProtoBuf.IExtensible
    {
        private ulong _m_EquipGuid;
        private int _m_EquipPos;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_CL_MountEquipment() {}
		
        /// <summary>
        /// Both tags are required, so they are written even when 0. The ulong GUID is encoded as an
        /// unsigned varint and takes ten bytes for values at or above 2^63.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_EquipGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_EquipGuid
        {
            get { return _m_EquipGuid; }
            set { _m_EquipGuid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_EquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_EquipPos
        {
            get { return _m_EquipPos; }
            set { _m_EquipPos = value; }
        }
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
