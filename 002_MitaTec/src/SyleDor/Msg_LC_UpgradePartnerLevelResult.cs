/*
 * A protobuf-net contract with the same result code and partner id layout as
 * Msg_LC_UpgradeParnerStageResult, a current level at tag 3, and an extra list of equip state
 * flags at tag 4. The three scalars are required. The flag list starts empty and is never
 * replaced, and reading appends received flags to it in arrival order.
 */
using System;
using System.Collections.Generic;

namespace SyleDor
{
    // message Msg_LC_UpgradePartnerLevelResult
    // {
    //     required int32 m_ResultCode = 1;
    //     required int32 m_PartnerId = 2;
    //     required int32 m_CurLevel = 3;
    //     repeated bool m_PartnerEquipState = 4;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_UpgradePartnerLevelResult")]
    [global::System.Serializable]
    public class Msg_LC_UpgradePartnerLevelResult : global::ProtoBuf.IExtensible
    {
        private int _m_ResultCode;
        /// <summary>
        /// This code is always written, so a result code of 0 still appears on the wire as two
        /// bytes: the tag, then the value.
        /// </summary>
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
        private int _m_CurLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_CurLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_CurLevel
        {
            get { return this._m_CurLevel; }
            set { this._m_CurLevel = value; }
        }
        private readonly global::System.Collections.Generic.List<bool> _m_PartnerEquipState = new global::System.Collections.Generic.List<bool>();
        /// <summary>
        /// This uses the same encoding as the flag list in Msg_LC_PartnerEquipResult: each bool is
        /// its own tag-4 entry, with one byte for the tag and one for the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"m_PartnerEquipState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<bool> m_PartnerEquipState
        {
            get { return this._m_PartnerEquipState; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
