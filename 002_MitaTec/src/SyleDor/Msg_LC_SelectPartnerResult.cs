/*
 * A protobuf-net contract with a required result code and a list of partner ids. The code is
 * always written, and the list adds one tagged varint per id.
 */
using System;
using System.Collections.Generic;

namespace SyleDor
{
    // message Msg_LC_SelectPartnerResult
    // {
    //     required int32 m_ResultCode = 1;
    //     repeated int32 m_Partners = 2;
    // }
    [global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SelectPartnerResult")]
    [global::System.Serializable]
    public class Msg_LC_SelectPartnerResult : global::ProtoBuf.IExtensible
    {

        private int _m_ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return this._m_ResultCode; }

            set { this._m_ResultCode = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _m_Partners = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The list is get-only and readonly, so deserialization adds received ids to it. An empty
        /// list puts nothing on the wire, and a reader sees that as an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Partners", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_Partners
        {
            get { return this._m_Partners; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Returns the unknown-field store, creating it only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
