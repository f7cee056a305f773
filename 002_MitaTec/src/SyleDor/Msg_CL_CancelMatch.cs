/*
 * A protobuf-net contract holding one scene type; because the member is marked required,
 * serializing it writes that value under tag 1 even when it is zero.
 */
using System;

namespace SyleDor
{
    // message Msg_CL_CancelMatch
    // {
    //     required int32 m_SceneType = 1;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_CL_CancelMatch")]
    [global::System.Serializable]
    public class Msg_CL_CancelMatch : global::ProtoBuf.IExtensible
    {
        private int _m_SceneType;
        /// <summary>
        /// Tag 1 is what identifies this field on the wire. Renumbering it breaks exchange with
        /// peers that still read tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SceneType
        {
            get { return this._m_SceneType; }
            set { this._m_SceneType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
