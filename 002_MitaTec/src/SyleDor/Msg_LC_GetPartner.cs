/*
 * A protobuf-net contract with one required partner id, written under tag 1 on every
 * serialization, zero included.
 */
using System;

namespace SyleDor
{
    // message Msg_LC_GetPartner
    // {
    //     required int32 m_PartnerId = 1; // 伙伴
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GetPartner")]
    [global::System.Serializable]
    public class Msg_LC_GetPartner : global::ProtoBuf.IExtensible
    {
        private int _m_PartnerId;
        /// <summary>
        /// TwosComplement gives a plain varint. For example, id 300 takes two bytes, while any
        /// negative id takes ten because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PartnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PartnerId
        {
            get { return this._m_PartnerId; }
            set { this._m_PartnerId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
