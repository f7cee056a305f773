/*
 * Carries the result of a prize request as a protobuf-net message. It holds two int amounts, a
 * list of nested item entries (each an Id and a Num), a bool flag and an int result. Fields 1, 2,
 * 4 and 5 are marked required, so protobuf-net writes them even when they are zero or false. The
 * items go out as one entry per element under field 3. Fields on the wire that match no member are
 * kept in the extension object and written back out on the next serialize.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestGowPrizeResult")]
    public partial class Msg_LC_RequestGowPrizeResult : global::ProtoBuf.IExtensible
    {
     
        private int _Money;
        /// <summary>
        /// TwosComplement means a plain varint, so a negative amount takes ten bytes on the wire
        /// while small positive ones take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Money
        {
            get { return _Money; }
            set { _Money = value; }
        }

        private int _Gold;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Gold
        {
            get { return _Gold; }
            set { _Gold = value; }
        }
        /// <summary>
        /// The list is readonly and set here, so it is never null, and a getter-only property is
        /// enough. protobuf-net fills it by adding to this same instance. Reading into an object
        /// that already holds items appends to them rather than replacing them. An empty list
        /// writes nothing at all for field 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AwardItemInfo> _Items = new global::System.Collections.Generic.List<AwardItemInfo>();

        [global::ProtoBuf.ProtoMember(3, Name = @"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AwardItemInfo> m_Items
        {
            get { return _Items; }
        }

        private bool _IsAcquirePrize;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"IsAcquirePrize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IsAcquirePrize
        {
            get { return _IsAcquirePrize; }
            set { _IsAcquirePrize = value; }
        }


        private int _Result;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AwardItemInfo")]
        public partial class AwardItemInfo : global::ProtoBuf.IExtensible
        {

            private int _Id;
            /// <summary>
            /// Field numbers inside the nested type are scoped to it, so Id reusing number 1 does
            /// not clash with the outer Money.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Id
            {
                get { return _Id; }
                set { _Id = value; }
            }

            private int _Num;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Num
            {
                get { return _Num; }
                set { _Num = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
