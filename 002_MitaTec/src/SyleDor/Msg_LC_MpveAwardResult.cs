/*
 * A protobuf-net contract reporting a result for a scene: scene type, result, award index, money
 * and gold amounts, a list of item entries, and two counts. Seven scalar members are required and
 * are written on every serialization even at zero. Each entry in m_Items is a nested AwardItemInfo
 * message with its own id and count, encoded as a length-delimited sub-message under tag 6. The
 * backing fields for the last two counts sit after the nested class; declaration order has no
 * effect, because only the tags fix the wire layout.
 */
using System;
using System.Collections.Generic;

namespace SyleDor
{
    // message Msg_LC_MpveAwardResult
    // {  
    //     required int32  m_SceneType = 1;        // 场景类型 
    //     required int32  m_Result = 2;           // 扫荡结果
    //     required int32  m_AwardIndex = 3;       // 扫荡次数
    //     required int32  m_AddMoney = 4;         // 金币数量
    //     required int32  m_AddGold = 5;          // 钻石数量
    //     repeated AwardItemInfo  m_Items = 6;    // 扫荡获得的物品数量
	//	   required int32  m_DareCount = 7;      // 剩余扫荡次数
	//	   required int32  m_AwardCount = 8;    // 允许扫荡次数
    // }
    [global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MpveAwardResult")]
    [global::System.Serializable]
    public class Msg_LC_MpveAwardResult : global::ProtoBuf.IExtensible
    {
        private int _m_SceneType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SceneType
        {
            get { return this._m_SceneType; }
            set { this._m_SceneType = value; }
        }
        private int _m_Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return this._m_Result; }
            set { this._m_Result = value; }
        }
        private int _m_AwardIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_AwardIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AwardIndex
        {
            get { return this._m_AwardIndex; }
            set { this._m_AwardIndex = value; }
        }
        private int _m_AddMoney;

        /// <summary>
        /// The amounts are signed int32, so a negative value can be represented and would take ten
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_AddMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AddMoney
        {
            get { return this._m_AddMoney; }
            set { this._m_AddMoney = value; }
        }
        private int _m_AddGold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_AddGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AddGold
        {
            get { return this._m_AddGold; }
            set { this._m_AddGold = value; }
        }
        private readonly global::System.Collections.Generic.List<AwardItemInfo> _m_Items = new global::System.Collections.Generic.List<AwardItemInfo>();
        /// <summary>
        /// Tag 6 carries one length-delimited AwardItemInfo per element, in list order. An empty
        /// list writes nothing for this tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"m_Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AwardItemInfo> m_Items
        {
            get { return this._m_Items; }
        }

        /// <summary>
        /// The backing field for this property is declared below the nested class. It starts at 0
        /// and is always written because it is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"m_DareCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_DareCount
        {
            get { return this._m_DareCount; }
            set { this._m_DareCount = value; }
        }


        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"m_AwardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AwardCount
        {
            get { return this._m_AwardCount; }
            set { this._m_AwardCount = value; }
        }

        /// <summary>
        /// The nested item entry has a required id and a required count, so an entry with count 0
        /// is still written in full. Its tags 1 and 2 live inside the sub-message and do not clash
        /// with the outer tags 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AwardItemInfo")]
        [global::System.Serializable]
        public class AwardItemInfo : global::ProtoBuf.IExtensible
        {
            private int _m_Id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Id
            {
                get { return this._m_Id; }
                set { this._m_Id = value; }
            }
            private int _m_Num;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Num
            {
                get { return this._m_Num; }
                set { this._m_Num = value; }
            }

            /// <summary>
            /// Unknown fields inside an item entry are stored here, separately from the outer
            /// message's extension object.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          
        }
        /// <summary>
        /// Backing stores for m_DareCount and m_AwardCount; protobuf-net reads and writes them
        /// through those properties.
        /// </summary>
        private int _m_DareCount;
        private int _m_AwardCount;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
