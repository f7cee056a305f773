/*
 * A protobuf-net message with no fields of its own: a new instance encodes to zero bytes, and any
 * unknown fields read from the wire are kept through GetExtensionObject and written back out.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_CL_BuyTDFightCount")]
    public class Msg_CL_BuyTDFightCount : IExtensible
    {
        private IExtension _extensionData;

        public Msg_CL_BuyTDFightCount()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
