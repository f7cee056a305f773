/*
 * Protobuf-net message carrying a single required int, m_TitleId, as varint field 1, plus a store
 * that keeps undeclared fields across a round trip.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [ProtoContract]
    [Serializable]
    public class Msg_CL_ActiveTitle : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = @"m_TitleId", DataFormat = DataFormat.TwosComplement)]
        public int m_TitleId { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
