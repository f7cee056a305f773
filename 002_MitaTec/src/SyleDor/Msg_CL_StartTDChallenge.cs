/*
 * A protobuf-net message carrying one required unsigned 64-bit Guid under field 1, plus the
 * IExtensible store for unknown fields.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_CL_StartTDChallenge")]
    public class Msg_CL_StartTDChallenge : IExtensible
    {
        private ulong _guid;
        private IExtension _extensionData;

        public Msg_CL_StartTDChallenge()
        {
        }

        /// <summary>
        /// Inside this class the simple name Guid binds to this property, so the System.Guid type
        /// has to be written in full here; the value is always sent as a plain varint.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="Guid", DataFormat=DataFormat.TwosComplement)]
        public ulong Guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
