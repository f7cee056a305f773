/*
 * A protobuf-net reply with a required int Result and an optional nested ChallengeInfoData, plus
 * the IExtensible store for unknown fields.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_TDChallengeResult")]
    public class Msg_LC_TDChallengeResult : IExtensible
    {
        private int _result;
        private ChallengeInfoData _challengeInfo;
        private IExtension _extensionData;

        public Msg_LC_TDChallengeResult()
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
        /// ChallengeInfo defaults to null and is written only when set, as a length-delimited
        /// sub-message with tag byte 0x12. A reader that finds no field 2 leaves it null, so it has
        /// to be checked before it is dereferenced.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="ChallengeInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ChallengeInfoData ChallengeInfo
        {
            get
            {
                return this._challengeInfo;
            }
            set
            {
                this._challengeInfo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
