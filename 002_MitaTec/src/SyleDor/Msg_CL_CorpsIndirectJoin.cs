/*
 * A protobuf-net message carrying one unsigned 64-bit value, m_UserGuid, under field 1, plus the
 * IExtensible store that keeps unknown fields read from the wire.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_CL_CorpsIndirectJoin")]
    public class Msg_CL_CorpsIndirectJoin : IExtensible
    {
        private ulong _userGuid;
        private IExtension _extensionData;

        public Msg_CL_CorpsIndirectJoin()
        {
        }

        /// <summary>
        /// IsRequired makes the value go on the wire even when it is 0; as a ulong in
        /// TwosComplement it is a plain varint, one byte for values under 128 and up to ten bytes
        /// for the largest values.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_UserGuid", DataFormat=DataFormat.TwosComplement)]
        public ulong m_UserGuid
        {
            get
            {
                return this._userGuid;
            }
            set
            {
                this._userGuid = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
