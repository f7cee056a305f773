/*
 * Protobuf-net message with four required fields: an id, an active flag, a remaining-seconds count
 * and a can-claim flag, plus an extension store for undeclared fields.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [ProtoContract]
    [Serializable]
    public class MorrowRewardInfo : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = @"m_ActiveId", DataFormat = DataFormat.TwosComplement)]
        public int m_ActiveId { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"m_IsActive", DataFormat = DataFormat.Default)]
        public bool m_IsActive { get; set; }

        /// <summary>
        /// m_LeftSeconds is a plain int; this class neither counts it down nor ties it to
        /// m_IsActive.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"m_LeftSeconds", DataFormat = DataFormat.TwosComplement)]
        public int m_LeftSeconds { get; set; }

        [ProtoMember(4, IsRequired = true, Name = @"m_CanGetReward", DataFormat = DataFormat.Default)]
        public bool m_CanGetReward { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
