/*
 * A protobuf-net contract carrying one optional creator guid.
 */
using System;

namespace SyleDor
{
    // message Msg_LC_ChangeCaptain
    // {
    //     optional uint64 m_CreatorGuid = 1;
    // }
    [global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ChangeCaptain")]
    [global::System.Serializable]
    public class Msg_LC_ChangeCaptain : global::ProtoBuf.IExtensible
    {
        private ulong _m_CreatorGuid = default(ulong);
        /// <summary>
        /// A guid of 0 matches the DefaultValue and is left out of the output. A reader then sees 0
        /// again, so 0 cannot be told apart from an absent guid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_CreatorGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong m_CreatorGuid
        {
            get { return this._m_CreatorGuid; }
            set { this._m_CreatorGuid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields with unknown tags from the incoming bytes, so they are written back out
        /// when the message is serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
