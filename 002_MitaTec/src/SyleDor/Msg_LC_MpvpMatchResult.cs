/*
 * A protobuf-net contract holding one required result code, written under tag 1 on every
 * serialization, including when it is 0.
 */
using System;

namespace SyleDor
{
    // message Msg_LC_MpvpMatchResult
    // {
    //     required int32 m_Result = 1;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MpvpMatchResult")]
    [global::System.Serializable]
    public class Msg_LC_MpvpMatchResult : global::ProtoBuf.IExtensible
    {
        private int _m_Result;
        /// <summary>
        /// A negative code is sign-extended to 64 bits by TwosComplement and costs ten bytes, while
        /// a code from 0 to 127 costs one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return this._m_Result; }
            set { this._m_Result = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
