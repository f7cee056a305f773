/*
 * Holds the protobuf-net request and reply for a name change. The request sends a desired name
 * string; the reply returns an int result code together with a name string. Both string fields are
 * length-prefixed UTF-8. The result code is a plain varint, so a negative code takes ten bytes.
 */
using UnityEngine;
using ProtoBuf;
using System;


namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_RequestChangeName")]
    public class Msg_CL_RequestChangeName : global::ProtoBuf.IExtensible
    {
        public Msg_CL_RequestChangeName() {}
        
        private string _m_Name;
        /// <summary>
        /// The name is the only field. A four-letter ASCII name encodes as 0x0A, a length byte of
        /// 4, then the four characters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_RequestChangeNameResult")]
    public class Msg_LC_RequestChangeNameResult : global::ProtoBuf.IExtensible
    {
        public Msg_LC_RequestChangeNameResult() {}
        
        private int _m_ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return _m_ResultCode; }
            set { _m_ResultCode = value; }
        }
        /// <summary>
        /// m_Name sits at tag 2 here and at tag 1 in Msg_CL_RequestChangeName. Tags are per
        /// message, so moving either one changes only its own wire layout.
        /// </summary>
        private string _m_Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
