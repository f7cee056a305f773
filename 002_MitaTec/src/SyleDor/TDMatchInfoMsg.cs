/*
 * A protobuf-net record with an unsigned 64-bit Guid, a NickName string and four ints. Every
 * member is required, so each one is written even at its default value; the Guid and the ints are
 * plain varints under TwosComplement. It is the element type of the MatchGroup list in
 * Msg_LC_QueryTDMatchGroupResult, where each entry is written as its own sub-message.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="TDMatchInfoMsg")]
    public class TDMatchInfoMsg : IExtensible
    {
        private ulong _guid;
        private string _nickName;
        private int _level;
        private int _fightScore;
        private int _heroId;
        private int _dropId;
        private IExtension _extensionData;

        public TDMatchInfoMsg()
        {
        }

        /// <summary>
        /// Inside this class the simple name Guid binds to this property, so the System.Guid type
        /// has to be written in full here.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="Guid", DataFormat=DataFormat.TwosComplement)]
        public ulong Guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        /// <summary>
        /// NickName goes on the wire as a UTF-8 string prefixed by its length, under tag byte 0x12.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="NickName", DataFormat=DataFormat.Default)]
        public string NickName
        {
            get
            {
                return this._nickName;
            }
            set
            {
                this._nickName = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
        public int Level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="FightScore", DataFormat=DataFormat.TwosComplement)]
        public int FightScore
        {
            get
            {
                return this._fightScore;
            }
            set
            {
                this._fightScore = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="HeroId", DataFormat=DataFormat.TwosComplement)]
        public int HeroId
        {
            get
            {
                return this._heroId;
            }
            set
            {
                this._heroId = value;
            }
        }

        [ProtoMember(6, IsRequired=true, Name="DropId", DataFormat=DataFormat.TwosComplement)]
        public int DropId
        {
            get
            {
                return this._dropId;
            }
            set
            {
                this._dropId = value;
            }
        }

        /// <summary>
        /// Unknown fields read from the wire are kept in _extensionData, which is created on first
        /// need when createIfMissing is true, and they are written back out on the next serialize.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
