/*
 * Declares two protobuf-net messages for a fighting-score ranking. FightingScoreEntityMsg holds
 * one entry's fields, all required and numbered 1 to 7, and Msg_CLC_QueryFightingScoreRank wraps a
 * list of those entries under tag 1. Each entry is written as a length-prefixed nested message
 * inside the list field, and an empty list writes no bytes. Both types keep unrecognised fields in
 * a lazily created extension object, so those fields survive a read followed by a re-write.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    //玩家战斗力简化信息
    [global::ProtoBuf.ProtoContract(Name="FightingScoreEntityMsg")]
    [global::System.Serializable]
    public class FightingScoreEntityMsg : proto::IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when reading, then
        /// sets each field from the stream.
        /// </summary>
        public FightingScoreEntityMsg () {
        }

        
        private ulong _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Guid", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        
        private int _HeroId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="HeroId", DataFormat = proto::DataFormat.TwosComplement)]
        public int HeroId
        {
            get { return _HeroId; }
            set { _HeroId = value; }
        }

        
        private string _NickName;
        /// <summary>
        /// NickName is written as UTF-8 with a varint length prefix. A four-character name in a
        /// script that needs three bytes per character takes 12 bytes plus a one-byte length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="NickName", DataFormat = proto::DataFormat.Default)]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }

        
        private int _Level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="Level", DataFormat = proto::DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        
        private int _FightingScore;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="FightingScore", DataFormat = proto::DataFormat.TwosComplement)]
        public int FightingScore
        {
            get { return _FightingScore; }
            set { _FightingScore = value; }
        }

        
        private int _Rank;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="Rank", DataFormat = proto::DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }

        
        private int _VipMedalId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="VipMedalId", DataFormat = proto::DataFormat.TwosComplement)]
        public int VipMedalId
        {
            get { return _VipMedalId; }
            set { _VipMedalId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the stored extension object. With createIfMissing true, the library creates and
        /// stores one on first use; otherwise the call may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name="Msg_CLC_QueryFightingScoreRank")]
    [global::System.Serializable]
    public class Msg_CLC_QueryFightingScoreRank : proto::IExtensible
    {
        public Msg_CLC_QueryFightingScoreRank () {
        }

        
        /// <summary>
        /// The list is readonly and has no setter, so the reader adds entries into this instance.
        /// Reading into an object that already has entries appends to them instead of replacing
        /// them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FightingScoreEntityMsg> _RankEntities = new global::System.Collections.Generic.List<FightingScoreEntityMsg>();
        [global::ProtoBuf.ProtoMember(1, Name="RankEntities", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<FightingScoreEntityMsg> RankEntities
        {
            get { return _RankEntities; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
