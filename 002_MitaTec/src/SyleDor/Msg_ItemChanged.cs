/*
 * Defines the protobuf-net request and reply for item compounding. The request names two source
 * ints. The result echoes those sources alongside a result code, the produced item id, a validity
 * time, a forever flag and a cost. The request puts the sources at tags 1 and 2 while the result
 * puts them at 4 and 5, because each message numbers its fields on its own. Every field is
 * required, so each one is written even when zero or false; these classes run no logic of their
 * own.
 */
using ProtoBuf;


namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ItemCompoundRequest")]
    public class Msg_CL_ItemCompoundRequest : global::ProtoBuf.IExtensible
    {
        public Msg_CL_ItemCompoundRequest() {}
        
        /// <summary>
        /// The two sources go out as plain varints under tags 1 and 2. Values 5 and 7, for example,
        /// encode as 0x08 0x05 0x10 0x07.
        /// </summary>
        private int _m_Source1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Source1
        {
            get { return _m_Source1; }
            set { _m_Source1 = value; }
        }
        private int _m_Source2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Source2
        {
            get { return _m_Source2; }
            set { _m_Source2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Success and failure replies both write all seven fields. A result created with only
    /// m_ResultCode set still sends zeros or false for tags 2 to 7.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ItemCompoundResult")]
    public class Msg_LC_ItemCompoundResult : global::ProtoBuf.IExtensible
    {
        public Msg_LC_ItemCompoundResult() {}
        
        private int _m_ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return _m_ResultCode; }
            set { _m_ResultCode = value; }
        }
        private int _m_ItemID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ItemID
        {
            get { return _m_ItemID; }
            set { _m_ItemID = value; }
        }

        /// <summary>
        /// m_validtime and m_IsForever travel as separate fields; the serializer imposes no link
        /// between them.
        /// </summary>
        private int _m_validtime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_validtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_validtime
        {
            get { return _m_validtime; }
            set { _m_validtime = value; }
        }

        private int _m_Source1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_Source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Source1
        {
            get { return _m_Source1; }
            set { _m_Source1 = value; }
        }
        private int _m_Source2;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_Source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Source2
        {
            get { return _m_Source2; }
            set { _m_Source2 = value; }
        }

        private bool _m_IsForever;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"m_IsForever", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IsForever
        {
            get { return _m_IsForever; }
            set { _m_IsForever = value; }
        }

        private int _m_DiamondFashionCompoundCost;
        /// <summary>
        /// A required signed int written without zigzag, so a cost of 0 takes one value byte and a
        /// negative cost would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"m_DiamondFashionCompoundCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_DiamondFashionCompoundCost
        {
            get { return _m_DiamondFashionCompoundCost; }
            set { _m_DiamondFashionCompoundCost = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
