/*
 * A protobuf-net message with no declared fields, so its encoded form holds only the unknown
 * fields that the extension store kept from an earlier read.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_CL_TDBeginFight")]
    public class Msg_CL_TDBeginFight : IExtensible
    {
        private IExtension _extensionData;

        public Msg_CL_TDBeginFight()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
