/*
 * Describes a user list for a protobuf-net message. MsgUserInfo holds one user's guid, level, hero
 * id and nickname, and Msg_LC_MpvpUsersList nests any number of them under tag 1. Each user is
 * written as a length-prefixed sub-message, so the reader rebuilds one MsgUserInfo per entry and
 * appends them in order.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserInfo")]
    public class MsgUserInfo : global::ProtoBuf.IExtensible
    {
        public MsgUserInfo() {}
        
        private ulong _Guid;
        /// <summary>
        /// The guid is a required ulong varint: even a guid of 0 writes its tag and a zero byte,
        /// and a full 64-bit value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _HeroId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeroId
        {
            get { return _HeroId; }
            set { _HeroId = value; }
        }
        private string _NickName;
        /// <summary>
        /// NickName is written as a length-prefixed UTF-8 string. A five-letter ASCII nickname
        /// costs one tag byte, one length byte and five data bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MpvpUsersList")]
    public class Msg_LC_MpvpUsersList : global::ProtoBuf.IExtensible
    {
        public Msg_LC_MpvpUsersList() {}
        /// <summary>
        /// Created once and never replaced. Decoding appends each received user, so reading into a
        /// reused instance keeps its earlier entries as well.
        /// </summary>
        private readonly List<MsgUserInfo> _Users = new List<MsgUserInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Users", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgUserInfo> Users
        {
            get { return _Users; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
