/*
 * Carries a 64-bit GUID, a server IP string, a server port and a key as unsigned ints, plus camp,
 * scene-type, active-tollgate and result ints, all as eight required protobuf-net fields. The
 * properties only store values. Nothing here parses the IP, checks the port range or relates the
 * key to the GUID.
 */
namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_RequestExpeditionResult")]
    public class Msg_LC_RequestExpeditionResult : global::ProtoBuf.IExtensible
    {
        private ulong _m_Guid;
        /// <summary>
        /// The only string field in the message; it is null until it is set, and it is encoded as a
        /// length-prefixed UTF-8 string under tag 2.
        /// </summary>
        private string _m_ServerIp;
        /// <summary>
        /// Held as a uint, so values above 65535 fit here and are passed on as they are. The type
        /// gives no port-range check.
        /// </summary>
        private uint _m_ServerPort;
        /// <summary>
        /// An unsigned int sent as tag 4; this class neither produces it nor checks it.
        /// </summary>
        private uint _m_Key;
        private int _m_CampId;
        private int _m_SceneType;
        private int _m_ActiveTollgate;
        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        
		public Msg_LC_RequestExpeditionResult() {}
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_Guid
        {
            get { return _m_Guid; }
            set { _m_Guid = value; }
        }
        /// <summary>
        /// DataFormat.Default is the only non-varint choice in this message and is used for the
        /// string. The uint fields at tags 3 and 4 use plain varints of at most five bytes each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ServerIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ServerIp
        {
            get { return _m_ServerIp; }
            set { _m_ServerIp = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ServerPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint m_ServerPort
        {
            get { return _m_ServerPort; }
            set { _m_ServerPort = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint m_Key
        {
            get { return _m_Key; }
            set { _m_Key = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_CampId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_CampId
        {
            get { return _m_CampId; }
            set { _m_CampId = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_SceneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SceneType
        {
            get { return _m_SceneType; }
            set { _m_SceneType = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_ActiveTollgate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ActiveTollgate
        {
            get { return _m_ActiveTollgate; }
            set { _m_ActiveTollgate = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
