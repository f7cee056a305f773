/*
 * A protobuf-net contract reporting a result code, a partner id, an item guid and a list of equip
 * state flags. The three scalars are required and always written. The flags list starts empty and
 * is written as one tag-and-bool entry per element, in order, so a receiver sees the flags in the
 * order the sender added them.
 */
using System;
using System.Collections.Generic;

namespace SyleDor
{
    // message Msg_LC_PartnerEquipResult
    // {
    //     required int32 m_ResultCode = 1;
    //     required int32 m_PartnerId = 2;
    //     required uint64 m_ItemGuid = 3;
    //     repeated bool m_PartnerEquipState = 4;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_PartnerEquipResult")]
    [global::System.Serializable]
    public class Msg_LC_PartnerEquipResult : global::ProtoBuf.IExtensible
    {
        private int _m_ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return this._m_ResultCode; }
            set { this._m_ResultCode = value; }
        }
        private int _m_PartnerId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_PartnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PartnerId
        {
            get { return this._m_PartnerId; }
            set { this._m_PartnerId = value; }
        }
        private ulong _m_ItemGuid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_ItemGuid
        {
            get { return this._m_ItemGuid; }
            set { this._m_ItemGuid = value; }
        }
        private readonly global::System.Collections.Generic.List<bool> _m_PartnerEquipState = new global::System.Collections.Generic.List<bool>();
        /// <summary>
        /// This list is not packed. For example, three flags cost three tag bytes plus three
        /// one-byte values, six bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"m_PartnerEquipState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<bool> m_PartnerEquipState
        {
            get { return this._m_PartnerEquipState; }
        }

        /// <summary>
        /// protobuf-net fills this lazily with any fields whose tags this contract does not
        /// declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
