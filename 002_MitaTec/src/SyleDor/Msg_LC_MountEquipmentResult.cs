/*
 * Returns an item GUID, an equipment position and a result code as three required protobuf-net
 * fields, with no logic beyond storing them.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MountEquipmentResult")]
    public class Msg_LC_MountEquipmentResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Named m_ItemGuid here, while the matching field of Msg_CL_MountEquipment is m_EquipGuid.
        /// Both are a tag-1 ulong, so the binary forms line up even though the names differ.
        /// </summary>
        private ulong _m_ItemGuid;
        private int _m_EquipPos;
        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_MountEquipmentResult() {}
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_ItemGuid
        {
            get { return _m_ItemGuid; }
            set { _m_ItemGuid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_EquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_EquipPos
        {
            get { return _m_EquipPos; }
            set { _m_EquipPos = value; }
        }
        /// <summary>
        /// Required, so the result code is written even when 0, and bytes from this class always
        /// hold tag 3. The value is passed through without any check.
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
