/*
 * A protobuf-net contract carrying a partner id, an item guid and an equip index. All three are
 * marked required, so each is written even when zero. The type checks no ranges, so any validation
 * of the ids or the index happens in the code that builds or reads the message.
 */
using System;

namespace SyleDor
{
    // message Msg_CL_PartnerEquip
    // {
    //     required int32 m_PartnerId = 1;
    //     required uint64 m_ItemGuid = 2;
    //     required int32 m_EquipIndex = 3;    
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_CL_PartnerEquip")]
    [global::System.Serializable]
    public class Msg_CL_PartnerEquip : global::ProtoBuf.IExtensible
    {
        private int _m_PartnerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PartnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PartnerId
        {
            get { return this._m_PartnerId; }
            set { this._m_PartnerId = value; }
        }
        private ulong _m_ItemGuid;
        /// <summary>
        /// For an unsigned type, TwosComplement is a plain varint: a small guid takes a few bytes,
        /// and a guid with its top bit set takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_ItemGuid
        {
            get { return this._m_ItemGuid; }
            set { this._m_ItemGuid = value; }
        }
        private int _m_EquipIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_EquipIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_EquipIndex
        {
            get { return this._m_EquipIndex; }
            set { this._m_EquipIndex = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
