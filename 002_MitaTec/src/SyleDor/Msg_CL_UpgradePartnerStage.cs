/*
 * A protobuf-net contract holding one required partner id under tag 1. Protobuf writes no type
 * name, so its bytes equal those of Msg_CL_UpgradePartnerLevel for the same id.
 */
using System;

namespace SyleDor
{
    // message Msg_CL_UpgradePartnerStage
    // {
    //     required int32 m_PartnerId = 1;    
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_CL_UpgradePartnerStage")]
    [global::System.Serializable]
    public class Msg_CL_UpgradePartnerStage : global::ProtoBuf.IExtensible
    {
        private int _m_PartnerId;
        /// <summary>
        /// This field is written even when it is zero, because IsRequired forces output.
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
