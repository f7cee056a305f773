/*
 * A protobuf-net contract naming one partner by id. The id is required and is written under tag 1
 * even when zero, as a varint in which any negative id costs ten bytes.
 */
using System;

namespace SyleDor
{
    // message Msg_CL_UpgradePartnerLevel
    // {
    //     required int32 m_PartnerId = 1;    
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_CL_UpgradePartnerLevel")]
    [global::System.Serializable]
    public class Msg_CL_UpgradePartnerLevel : global::ProtoBuf.IExtensible
    {
        private int _m_PartnerId;
        /// <summary>
        /// Keep tag 1 fixed, because the tag, not the property name, identifies the field on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_PartnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
