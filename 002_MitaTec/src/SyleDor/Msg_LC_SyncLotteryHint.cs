/*
 * A protobuf-net message with an int id at tag 1 and a bool flag at tag 2. Both fields are
 * required, so they are written even as 0 or false; the class holds no logic.
 */
using ProtoBuf;


namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncLotteryHint")]
    public class Msg_LC_SyncLotteryHint : global::ProtoBuf.IExtensible
    {
        public Msg_LC_SyncLotteryHint() {}
        
        private int _m_Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Id
        {
            get { return _m_Id; }
            set { _m_Id = value; }
        }

        private bool _m_IsShowHint;
        /// <summary>
        /// The flag goes out as the tag byte 0x10 (tag 2, varint wire type) followed by 0x00 or
        /// 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_IsShowHint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IsShowHint
        {
            get { return _m_IsShowHint; }
            set { _m_IsShowHint = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
