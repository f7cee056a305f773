/*
 * Defines protobuf-net message contracts for a corps transfer, idle experience and chest rewards.
 * Each class only holds data: its tagged properties are read and written by the serializer
 * according to their tag numbers. Senders set the scalar properties or add to the list properties,
 * then hand the object to a protobuf-net serializer. On reading, the serializer builds a new
 * instance through the parameterless constructor and fills it field by field. Msg_LC_AFKMpveChest
 * and Msg_LC_GetAFKMpveChestResult both carry AFKMpveChest lists, and the result message also
 * nests AwardItemInfo entries. Every class keeps an extension object, so fields it does not
 * declare survive a read and rewrite.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace SyleDor
{
    /// <summary>
    /// Holds two ulong identifiers matched on the wire by tags 1 and 2, not by the Name strings.
    /// Renaming a property or its Name is harmless, but renumbering a tag breaks exchange with
    /// peers that use the old numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_CorpsTransfer")]
    public class Msg_CL_CorpsTransfer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs a parameterless constructor to create the instance before it fills
        /// the fields; each class below follows the same pattern.
        /// </summary>
        public Msg_CL_CorpsTransfer() {}
        
        private ulong _m_targetGuid;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0, which it would
        /// otherwise skip as a default. TwosComplement on a ulong is a plain varint, so 300 takes
        /// two bytes (0xAC 0x02) and a full 64-bit id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_TargetGuid
        {
            get { return _m_targetGuid; }
            set { _m_targetGuid = value; }
        }

        private ulong _m_CorpsGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_CorpsGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_CorpsGuid
        {
            get { return _m_CorpsGuid; }
            set { _m_CorpsGuid = value; }
        }

        /// <summary>
        /// Stores fields whose tags this class does not declare, so a message from a newer schema
        /// keeps them through a read and rewrite. GetExtensionObject creates this holder only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_AFKRewardExp")]
    public class Msg_LC_AFKRewardExp : global::ProtoBuf.IExtensible
    {
        public Msg_LC_AFKRewardExp() {}
        
        private int _m_exp;
        /// <summary>
        /// TwosComplement writes signed ints without zigzag: small positive values take one or two
        /// bytes, while any negative value such as -1 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Exp
        {
            get { return _m_exp; }
            set { _m_exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_AFKMpveChest")]
    public class Msg_LC_AFKMpveChest : global::ProtoBuf.IExtensible
    {
        public Msg_LC_AFKMpveChest() {}
        
        /// <summary>
        /// The list is created with the instance and has no setter, so it is never null. On
        /// reading, protobuf-net appends decoded entries to this same list, and an empty list
        /// writes no bytes for tag 1.
        /// </summary>
        private readonly List<AFKMpveChest> _m_Chests = new List<AFKMpveChest>();
        [global::ProtoBuf.ProtoMember(1, Name=@"m_Chests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AFKMpveChest> m_Chests
        {
            get { return _m_Chests; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GetAFKExpResult")]
    public class Msg_LC_GetAFKExpResult : global::ProtoBuf.IExtensible
    {
        public Msg_LC_GetAFKExpResult() {}
        
        private int _m_ResultCode;
        /// <summary>
        /// All three ints in this message are required, so the result code, m_Exp and m_AFKExp each
        /// appear on the wire even when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return _m_ResultCode; }
            set { _m_ResultCode = value; }
        }
        private int _m_Exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Exp
        {
            get { return _m_Exp; }
            set { _m_Exp = value; }
        }

        private int _m_AFKExp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_AFKExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AFKExp
        {
            get { return _m_AFKExp; }
            set { _m_AFKExp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GetAFKMpveChest")]
    public class Msg_CL_GetAFKMpveChest : global::ProtoBuf.IExtensible
    {
        public Msg_CL_GetAFKMpveChest() {}
        
        private int _m_type;
        /// <summary>
        /// Both ints are required and go out as tag 1 and tag 2 varints. For example, m_Type 1 and
        /// m_diff 2 encode as the four bytes 0x08 0x01 0x10 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Type
        {
            get { return _m_type; }
            set { _m_type = value; }
        }
        private int _m_diff;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_diff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_diff
        {
            get { return _m_diff; }
            set { _m_diff = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an id with a count. Each instance is nested as a length-prefixed sub-message under tag
    /// 6 of Msg_LC_GetAFKMpveChestResult.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardItemInfo")]
    public class AwardItemInfo : global::ProtoBuf.IExtensible
    {
        public AwardItemInfo() {}
        
        private int _m_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Id
        {
            get { return _m_id; }
            set { _m_id = value; }
        }
        private int _m_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Num
        {
            get { return _m_num; }
            set { _m_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a result code, a type and three int amounts at tags 1 to 5, followed by two repeated
    /// lists at tags 6 and 7. The five scalars are required and always written, while each list
    /// writes one record per element and nothing when empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GetAFKMpveChestResult")]
    public class Msg_LC_GetAFKMpveChestResult : global::ProtoBuf.IExtensible
    {
        public Msg_LC_GetAFKMpveChestResult() {}

        private int _m_ResultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return _m_ResultCode; }
            set { _m_ResultCode = value; }
        }

        private int _m_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Type
        {
            get { return _m_type; }
            set { _m_type = value; }
        }

        private int _m_money;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Money
        {
            get { return _m_money; }
            set { _m_money = value; }
        }
        private int _m_gold;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Gold
        {
            get { return _m_gold; }
            set { _m_gold = value; }
        }
        private int _m_goldCash;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_GoldCash
        {
            get { return _m_goldCash; }
            set { _m_goldCash = value; }
        }
        /// <summary>
        /// Each AwardItemInfo is written as its own tag-6 record, and readers append records in
        /// wire order, so the order sent is the order received.
        /// </summary>
        private readonly List<AwardItemInfo> _m_Items = new List<AwardItemInfo>();
        [global::ProtoBuf.ProtoMember(6, Name=@"m_Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AwardItemInfo> m_Items
        {
            get { return _m_Items; }
        }
        private readonly List<AFKMpveChest> _m_Chests = new List<AFKMpveChest>();
        /// <summary>
        /// Uses the same element type as Msg_LC_AFKMpveChest.m_Chests but under tag 7. Tags belong
        /// to each message alone, so the numbers need not match across classes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"m_Chests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AFKMpveChest> m_Chests
        {
            get { return _m_Chests; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
