/*
 * A protobuf-net contract with a required result code plus an optional nick, type and difficulty.
 * The result is written every time. Each optional member is skipped when it equals its
 * DefaultValue, and a reader that does not find it keeps the initial value, which matches that
 * default.
 */
using System;

namespace SyleDor
{
    // message Msg_LC_MpveGeneralResult
    // {
    //     required int32 m_Result = 1;
    //     optional string m_Nick = 2;
    //     optional int32 m_Type = 3;
    //     optional int32 m_Difficulty = 4;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MpveGeneralResult")]
    [global::System.Serializable]
    public class Msg_LC_MpveGeneralResult : global::ProtoBuf.IExtensible
    {
        private int _m_Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return this._m_Result; }
            set { this._m_Result = value; }
        }
        private string _m_Nick = @"";
        /// <summary>
        /// The nick starts as an empty string rather than null, matching its DefaultValue. An unset
        /// nick is therefore not written, and the reader keeps its own initial empty string, so it
        /// never reads back as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(@"")]
        public string m_Nick
        {
            get { return this._m_Nick; }
            set { this._m_Nick = value; }
        }
        private int _m_Type = default(int);
        /// <summary>
        /// The same skip rule as the other optional members applies, with DefaultValue given as a
        /// separate attribute, so a type of 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_Type
        {
            get { return this._m_Type; }
            set { this._m_Type = value; }
        }
        private int _m_Difficulty = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int m_Difficulty
        {
            get { return this._m_Difficulty; }
            set { this._m_Difficulty = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
