/*
 * A protobuf-net message carrying one required int, m_Vitality, under field 1, plus an IExtensible
 * store for unknown fields.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_SyncVitality")]
    public class Msg_LC_SyncVitality : IExtensible
    {
        private int _vitality;
        private IExtension _extensionData;

        public Msg_LC_SyncVitality()
        {
        }

        /// <summary>
        /// Because the field is required, a vitality of 0 is sent as 08 00 instead of being
        /// dropped.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_Vitality", DataFormat=DataFormat.TwosComplement)]
        public int m_Vitality
        {
            get
            {
                return this._vitality;
            }
            set
            {
                this._vitality = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
