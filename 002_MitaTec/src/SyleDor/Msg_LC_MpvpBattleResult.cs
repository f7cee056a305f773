/*
 * A protobuf-net contract carrying one user's battle outcome: guid, win flag, hit count, damage
 * and revive count, all required, plus two item lists. The five scalars are written on every
 * serialization, false and zero included. ItemIds and ItemNums are separate unpacked lists, each
 * element written with its own tag. Nothing in the type keeps their lengths equal, so reading them
 * as id-and-count pairs by index depends on the sender filling both lists in step.
 */
using System;
using System.Collections.Generic;

namespace SyleDor
{
    // message Msg_LC_MpvpBattleResult
    // {
    //     required uint64 UserGuid = 1;
    //     required bool IsWin = 2;
    //     required int32 HitCount = 3;
    //     required int32 Damage = 4;
    //     required int32 ReviveTimes = 5;
    //     repeated int32 ItemIds = 6;
    //     repeated int32 ItemNums = 7;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MpvpBattleResult")]
    [global::System.Serializable]
    public class Msg_LC_MpvpBattleResult : global::ProtoBuf.IExtensible
    {
        private ulong _UserGuid;
        /// <summary>
        /// The guid is a ulong sent as a varint, so a guid with its highest bit set takes ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UserGuid
        {
            get { return this._UserGuid; }
            set { this._UserGuid = value; }
        }
        private bool _IsWin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsWin
        {
            get { return this._IsWin; }
            set { this._IsWin = value; }
        }
        private int _HitCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HitCount
        {
            get { return this._HitCount; }
            set { this._HitCount = value; }
        }
        private int _Damage;
        /// <summary>
        /// Damage is a signed int32, so a negative value would be sign-extended and cost ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Damage
        {
            get { return this._Damage; }
            set { this._Damage = value; }
        }
        private int _ReviveTimes;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ReviveTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReviveTimes
        {
            get { return this._ReviveTimes; }
            set { this._ReviveTimes = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _ItemIds = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Both lists are created empty with the object and never replaced. Deserializing into an
        /// instance that already holds items appends to them rather than clearing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"ItemIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> ItemIds
        {
            get { return this._ItemIds; }
        }

        private readonly global::System.Collections.Generic.List<int> _ItemNums = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name=@"ItemNums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> ItemNums
        {
            get { return this._ItemNums; }
        }

        /// <summary>
        /// Stores fields whose tags this contract does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
