/*
 * Carries a list of 64-bit item GUIDs as a protobuf-net message with no other payload and no logic
 * of its own.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_DiscardItem")]
    public class Msg_CL_DiscardItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so the list is never null; because the property has no
        /// setter, deserialization appends into this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _m_ItemGuid = new global::System.Collections.Generic.List<ulong>();
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_CL_DiscardItem() {}
		
        /// <summary>
        /// Not packed, so each GUID goes out as its own tag-1 varint, and an empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"m_ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> m_ItemGuid
        {
            get { return _m_ItemGuid; }
        }
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
