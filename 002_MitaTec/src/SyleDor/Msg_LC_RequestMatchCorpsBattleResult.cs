/*
 * Protobuf-net message carrying only a required int result code at field 1, written as a varint
 * even when zero. The property lacks the m_ prefix its neighbours use, which does not change the
 * wire form because fields are matched by number.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestMatchCorpsBattleResult")]
    public partial class Msg_LC_RequestMatchCorpsBattleResult : global::ProtoBuf.IExtensible
    {
     
        private int _ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ResultCode
        {
            get { return _ResultCode; }
            set { _ResultCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
