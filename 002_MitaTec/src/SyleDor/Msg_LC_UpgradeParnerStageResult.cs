/*
 * A protobuf-net contract returning a result code, a partner id and a current stage, all required
 * and written on every serialization even when zero.
 */
using System;

namespace SyleDor
{
    // message Msg_LC_UpgradeParnerStageResult
    // {
    //     required int32 m_ResultCode = 1;
    //     required int32 m_PartnerId = 2;
    //     required int32 m_CurStage = 3;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_UpgradeParnerStageResult")]
    [global::System.Serializable]
    public class Msg_LC_UpgradeParnerStageResult : global::ProtoBuf.IExtensible
    {
        private int _m_ResultCode;
        /// <summary>
        /// Tags 1 to 3 identify the three fields and the receiver matches them by tag, so
        /// reordering the properties is harmless but renumbering breaks compatibility.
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
        private int _m_CurStage;
        /// <summary>
        /// A stage from 0 to 127 fits in one varint byte after the one-byte tag, while a negative
        /// stage costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_CurStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_CurStage
        {
            get { return this._m_CurStage; }
            set { this._m_CurStage = value; }
        }

        /// <summary>
        /// Keeps fields with unknown tags from the incoming bytes so they are written out again on
        /// reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
