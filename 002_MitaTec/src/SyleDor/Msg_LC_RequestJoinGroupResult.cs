/*
 * Protobuf-net reply to a join-group request: a required int result, an optional nick string, and
 * an extension store for undeclared fields.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestJoinGroupResult")]
    public partial class Msg_LC_RequestJoinGroupResult : global::ProtoBuf.IExtensible
    {
     
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        /// <summary>
        /// Both null and empty read back as "" through the getter. Because "" is also the declared
        /// default, protobuf-net skips field 2 in either case, so a receiver cannot tell an empty
        /// nick from an absent one.
        /// </summary>
        private string _Nick;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Nick
        {
            get { return _Nick ?? ""; }
            set { _Nick = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
