/*
 * A protobuf-net contract with an optional scene type and an optional scene difficulty, both
 * starting at zero.
 */
using System;

namespace SyleDor
{
    // message Msg_CL_RequestMatch
    // {
    //     optional int32 m_SceneType = 1;
    //     optional int32 m_SceneDifficulty = 2; // 场景难度类型
    // }
    [global::ProtoBuf.ProtoContract(Name = @"Msg_CL_RequestMatch")]
    [global::System.Serializable]
    public class Msg_CL_RequestMatch : global::ProtoBuf.IExtensible
    {
        private int _m_SceneType = default(int);
        /// <summary>
        /// DefaultValue equals the field's initial zero, so protobuf-net leaves a zero out of the
        /// output. A reader therefore cannot tell an explicit 0 from a field that was never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_SceneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int m_SceneType
        {
            get { return this._m_SceneType; }
            set { this._m_SceneType = value; }
        }
        private int _m_SceneDifficulty = default(int);
        /// <summary>
        /// The same rule applies here: sending difficulty 0 and sending no difficulty produce
        /// identical bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_SceneDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int m_SceneDifficulty
        {
            get { return this._m_SceneDifficulty; }
            set { this._m_SceneDifficulty = value; }
        }

        /// <summary>
        /// Unknown tags found while reading are kept in this lazily created extension, so they
        /// survive a read-then-write cycle.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
