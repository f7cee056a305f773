/*
 * A protobuf-net contract that reports a required result code together with four lists of per-user
 * level, name, hero id and logic server id. The lists are read-only references created empty.
 * Serialization writes one tag-prefixed entry per element, and deserialization adds elements to
 * the existing lists. Nothing in the type ties the four lengths together, so pairing entries by
 * index relies on whoever fills the lists keeping them aligned.
 */
using System;
using System.Collections.Generic;

namespace SyleDor
{
    // message Msg_LC_MatchResult
    // {
    //     required int32 m_Result = 1;
    //     repeated int32 m_UserLevel = 2;
    //     repeated string m_UserName = 3;
    //     repeated int32 m_UserHeroId = 4;
    //     repeated int32 m_LogicServerId = 5;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MatchResult")]
    [global::System.Serializable]
    public class Msg_LC_MatchResult : global::ProtoBuf.IExtensible
    {
        private int _m_Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return this._m_Result; }
            set { this._m_Result = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _m_UserLevel = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// This list is not packed, so each level gets its own tag-and-varint pair; three levels
        /// cost three tag bytes plus their values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"m_UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_UserLevel
        {
            get { return this._m_UserLevel; }
        }

        private readonly global::System.Collections.Generic.List<string> _m_UserName = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Names are written as length-delimited UTF-8 strings, one field entry per name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"m_UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_UserName
        {
            get { return this._m_UserName; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_UserHeroId = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"m_UserHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_UserHeroId
        {
            get { return this._m_UserHeroId; }
        }

        /// <summary>
        /// This field is read-only, so callers change the contents through Add or Clear and never
        /// replace the list itself.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_LogicServerId = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_LogicServerId
        {
            get { return this._m_LogicServerId; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
