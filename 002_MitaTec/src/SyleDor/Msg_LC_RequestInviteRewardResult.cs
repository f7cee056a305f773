/*
 * Protobuf-net message with a required int result code at field 1 and a required int reward id at
 * field 2, both varint-encoded and written even when zero. The wire form matches fields by number,
 * so the Name strings and property spellings do not affect decoding.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestInviteRewardResult")]
    public partial class Msg_LC_RequestInviteRewardResult : global::ProtoBuf.IExtensible
    {
     
        private int _ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return _ResultCode; }
            set { _ResultCode = value; }
        }

        private int _RewardId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_RewardId
        {
            get { return _RewardId; }
            set { _RewardId = value; }
        }
        /// <summary>
        /// Holds stream fields that match no member, so they are written back on serialize instead
        /// of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
