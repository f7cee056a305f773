/*
 * Sends an item GUID and an item count as a two-field protobuf-net message. Nothing here checks
 * the sign or range of the count.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_SellItem")]
    public class Msg_CL_SellItem : global::ProtoBuf.IExtensible
    {
        private ulong _ItemGuid;
        private int _ItemNum;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_CL_SellItem() {}
		
        /// <summary>
        /// The wire names here are ItemGuid and ItemNum, without the m_ prefix used elsewhere.
        /// Those names only matter to text or schema tools, because the binary form keys on tags 1
        /// and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set { _ItemNum = value; }
        }
        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion

    }
    
}
