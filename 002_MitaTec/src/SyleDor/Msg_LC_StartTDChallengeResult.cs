/*
 * A protobuf-net reply whose only required field is Result; IsFull, three counters, Sign and a
 * nested ArenaInfoMsg are all optional. Each optional member carries a DefaultValue that matches
 * its type's default (false, 0 or null), so any member at that value is left off the wire, and a
 * reader keeps the unset default. An instance with only Result set to 0 encodes as 08 00.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_StartTDChallengeResult")]
    public class Msg_LC_StartTDChallengeResult : IExtensible
    {
        private int _result;
        private bool _isFull;
        private int _leftFightCount;
        private int _queryCount;
        private int _buyFightCount;
        private int _sign;
        private ArenaInfoMsg _targetInfo;
        private IExtension _extensionData;

        public Msg_LC_StartTDChallengeResult()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
        public int Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// IsFull is optional here, so false is not written, and an absent field reads as false.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="IsFull", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool IsFull
        {
            get
            {
                return this._isFull;
            }
            set
            {
                this._isFull = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="LeftFightCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int LeftFightCount
        {
            get
            {
                return this._leftFightCount;
            }
            set
            {
                this._leftFightCount = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="QueryCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int QueryCount
        {
            get
            {
                return this._queryCount;
            }
            set
            {
                this._queryCount = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="BuyFightCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int BuyFightCount
        {
            get
            {
                return this._buyFightCount;
            }
            set
            {
                this._buyFightCount = value;
            }
        }

        /// <summary>
        /// A negative Sign does not equal the default of 0, so it is written, as a ten-byte
        /// TwosComplement varint.
        /// </summary>
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="Sign", DataFormat=DataFormat.TwosComplement)]
        public int Sign
        {
            get
            {
                return this._sign;
            }
            set
            {
                this._sign = value;
            }
        }

        /// <summary>
        /// When set, the ArenaInfoMsg goes out as a length-delimited sub-message with tag byte
        /// 0x3A. When it is null, nothing is written and a reader leaves TargetInfo null, so it has
        /// to be checked before use.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="TargetInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ArenaInfoMsg TargetInfo
        {
            get
            {
                return this._targetInfo;
            }
            set
            {
                this._targetInfo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
