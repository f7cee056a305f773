/*
 * Protobuf-net message carrying one optional string, m_ChallengerNickname, as field 1. Without
 * IsRequired, a null value is simply not written.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [ProtoContract]
    [Serializable]
    public class Msg_CL_AcceptedDare : IExtensible
    {
        [ProtoMember(1, Name = @"m_ChallengerNickname", DataFormat = DataFormat.Default)]
        public string m_ChallengerNickname { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
