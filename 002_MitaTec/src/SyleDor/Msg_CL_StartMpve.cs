/*
 * A protobuf-net contract that sends a scene type, a scene difficulty and a flag about the fight
 * score warning. All three are required, so each one is written on every serialization, including
 * zeros and false.
 */
using System;

namespace SyleDor
{
    // message Msg_CL_StartMpve
    // {
    //     required int32 m_SceneType = 1;
    //     required int32 m_SceneDifficulty = 2; // 场景难度类型
    //     required bool  m_IgnoreFightScoreWarn = 3;
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_CL_StartMpve")]
    [global::System.Serializable]
    public class Msg_CL_StartMpve : global::ProtoBuf.IExtensible
    {
        private int _m_SceneType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SceneType
        {
            get { return this._m_SceneType; }
            set { this._m_SceneType = value; }
        }
        private int _m_SceneDifficulty;
        /// <summary>
        /// Unlike the optional difficulty in Msg_CL_RequestMatch, this one is required and is
        /// written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_SceneDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SceneDifficulty
        {
            get { return this._m_SceneDifficulty; }
            set { this._m_SceneDifficulty = value; }
        }
        private bool _m_IgnoreFightScoreWarn;
        /// <summary>
        /// DataFormat.Default encodes the bool as a varint 0 or 1 under tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_IgnoreFightScoreWarn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IgnoreFightScoreWarn
        {
            get { return this._m_IgnoreFightScoreWarn; }
            set { this._m_IgnoreFightScoreWarn = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Creates the store for unknown fields only when createIfMissing is true; otherwise it
        /// returns whatever is already held, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
