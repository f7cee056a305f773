/*
 * Protobuf-net reply to an invite request, holding a result code and a reward id. Both int fields
 * are required, so each is written as a varint even when zero. Fields the contract does not
 * declare are stored in the extension object and re-emitted.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestInviteResult")]
    public partial class Msg_LC_RequestInviteResult : global::ProtoBuf.IExtensible
    {
     
        private int _ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return _ResultCode; }
            set { _ResultCode = value; }
        }

        private int _RewardID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_RewardID
        {
            get { return _RewardID; }
            set { _RewardID = value; }
        }
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true, and left
        /// null otherwise.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
