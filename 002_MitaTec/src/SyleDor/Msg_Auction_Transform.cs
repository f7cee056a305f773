/*
 * Declares protobuf-net request contracts for auction actions: a filtered, paged query; listing an
 * item for sale; and three actions that name an existing auction by its ulong guid. Each class
 * only holds fields: a caller sets the properties and passes the object to the serializer, which
 * writes each required numeric field by its tag even at its default value. Buy, unshelve and
 * receive share the same single-field shape, so for the same guid their serialized bytes are
 * identical, and the bytes alone cannot tell the three apart.
 */
using ProtoBuf;

namespace SyleDor
{
    /// <summary>
    /// Filters by two category ints and an item name, orders by price and selects a page. The four
    /// non-string fields are required, so a receiver sees zeros or false rather than absent values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_AuctionQuery")]
    public class Msg_CL_AuctionQuery : global::ProtoBuf.IExtensible
    {
        public Msg_CL_AuctionQuery() {}
        
        private int _Category1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Category1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Category1
        {
            get { return _Category1; }
            set { _Category1 = value; }
        }
        private int _Category2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Category2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Category2
        {
            get { return _Category2; }
            set { _Category2 = value; }
        }
        private bool _AscPrice;
        /// <summary>
        /// A bool with Default format is written as a one-byte varint: 0 for false, 1 for true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AscPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool AscPrice
        {
            get { return _AscPrice; }
            set { _AscPrice = value; }
        }
        private string _ItemName;
        /// <summary>
        /// Strings are written as a length prefix followed by UTF-8 bytes, so a three-letter ASCII
        /// name costs one tag byte, one length byte and three data bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ItemName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }
        private int _PageNo;
        /// <summary>
        /// The page number is a signed int encoded without zigzag: small pages take one byte, and a
        /// negative value would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PageNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PageNo
        {
            get { return _PageNo; }
            set { _PageNo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Lists an item by its guid with a count, type and price. All four fields are required
    /// numerics and are written even when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_AuctionSell")]
    public class Msg_CL_AuctionSell : global::ProtoBuf.IExtensible
    {
        public Msg_CL_AuctionSell() {}
        
        private ulong _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; }
        }
        private int _ItemNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set { _ItemNum = value; }
        }
        private int _ItemType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        private int _Price;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tag 1 carries the auction guid with the same type and tag as Msg_CL_AuctionUnshelve and
    /// Msg_CL_AuctionReceive.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_AuctionBuy")]
    public class Msg_CL_AuctionBuy : global::ProtoBuf.IExtensible
    {
        public Msg_CL_AuctionBuy() {}

       private ulong _AuctionGuid;
        /// <summary>
        /// As a required ulong varint, a guid of 0 still writes two bytes: the tag byte 0x08 (tag
        /// 1, varint wire type) and the value byte 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AuctionGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong AuctionGuid
        {
            get { return _AuctionGuid; }
            set { _AuctionGuid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_AuctionUnshelve")]
    public class Msg_CL_AuctionUnshelve : global::ProtoBuf.IExtensible
    {
        public Msg_CL_AuctionUnshelve() {}
        
        /// <summary>
        /// Same layout as the buy request: one required ulong under tag 1.
        /// </summary>
        private ulong _AuctionGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AuctionGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong AuctionGuid
        {
            get { return _AuctionGuid; }
            set { _AuctionGuid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_AuctionReceive")]
    public class Msg_CL_AuctionReceive : global::ProtoBuf.IExtensible
    {
        public Msg_CL_AuctionReceive() {}
        
        /// <summary>
        /// Same layout again: one required ulong under tag 1, identical on the wire to the buy and
        /// unshelve requests for the same guid.
        /// </summary>
        private ulong _AuctionGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AuctionGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong AuctionGuid
        {
            get { return _AuctionGuid; }
            set { _AuctionGuid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
