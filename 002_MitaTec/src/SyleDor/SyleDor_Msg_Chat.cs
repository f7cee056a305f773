/*
 * Declares protobuf-net message contracts for chat, chat shielding, item and experience exchanges,
 * batch upgrades and award requests. Each class only holds data: public properties wrap private
 * fields, and the ProtoMember attributes set each field's wire tag, whether it is always written,
 * and how integers are encoded. Collections are read-only List properties created with the object,
 * so the serializer fills them by appending rather than by assigning a new list. Every class also
 * keeps a lazily created extension object through IExtensible, so fields with unknown tags survive
 * a deserialize and re-serialize round trip. No class has logic beyond get and set, so calls can
 * come in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SyleDor
{
	/// <summary>
	/// The Name in ProtoContract is the message name used for schema purposes. The binary encoding
	/// carries only tag numbers, so renaming the C# class or property does not change the bytes on
	/// the wire, but changing a tag number does.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_AddTalentExperience")]
	public class Msg_CL_AddTalentExperience : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The public parameterless constructor lets protobuf-net create an empty instance before
		/// it fills the fields during deserialization.
		/// </summary>
		public Msg_CL_AddTalentExperience() {}
		
		private int _Slot = default(int);
		/// <summary>
		/// IsRequired = true makes the serializer write Slot even when it is 0, so every encoded
		/// message carries tag 1. TwosComplement writes a plain varint: 5 takes one byte and 300
		/// takes two. A negative int is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Slot
		{
			get { return _Slot; }
			set { _Slot = value; }
		}
		/// <summary>
		/// The list is created once with the object and has no setter. Deserialization appends each
		/// decoded ulong in arrival order, and an empty list writes nothing under tag 2.
		/// Deserializing into an existing instance adds to whatever the list already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ulong> _ItemGuid = new global::System.Collections.Generic.List<ulong>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> ItemGuid
		{
			get { return _ItemGuid; }
		}
	
		private int _Result = default(int);
		/// <summary>
		/// With DefaultValue(0) and IsRequired = false, a Result of 0 is left off the wire. A
		/// reader that finds no tag 3 keeps the field at 0, so an absent field and a zero field
		/// look the same to the receiver.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _Experience = default(int);
		/// <summary>
		/// Experience uses the same default handling as Result. A value of 0 takes no bytes, and
		/// any other value is written under tag 4.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Experience
		{
			get { return _Experience; }
			set { _Experience = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare. It stays null until the library
		/// asks for it with createIfMissing set, so a message with no unknown fields never
		/// allocates it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so it is reached only through an
		/// IExtensible reference. The field is passed by ref so the library can create the
		/// extension object on first use and store it back in this instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element type of ItemLefts in Msg_LC_AddTalentExperienceResult. Both fields are required, so
	/// every entry carries a guid and a count, zero values included.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemLeftMsg")]
	public class ItemLeftMsg : global::ProtoBuf.IExtensible
	{
		public ItemLeftMsg() {}
		
		private ulong _ItemGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong ItemGuid
		{
			get { return _ItemGuid; }
			set { _ItemGuid = value; }
		}
		private int _ItemNum = default(int);
		/// <summary>
		/// ItemNum is a signed int encoded as TwosComplement, so a negative count would still be
		/// written, costing ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ItemNum
		{
			get { return _ItemNum; }
			set { _ItemNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Tags 1, 3 and 4 match those of Msg_CL_AddTalentExperience, but tag 2 here holds nested
	/// ItemLeftMsg entries instead of bare ulong guids. The two contracts therefore cannot decode
	/// each other's tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_AddTalentExperienceResult")]
	public class Msg_LC_AddTalentExperienceResult : global::ProtoBuf.IExtensible
	{
		public Msg_LC_AddTalentExperienceResult() {}
		
		private int _Slot = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Slot
		{
			get { return _Slot; }
			set { _Slot = value; }
		}
		private readonly global::System.Collections.Generic.List<ItemLeftMsg> _ItemLefts = new global::System.Collections.Generic.List<ItemLeftMsg>();
		/// <summary>
		/// With DataFormat.Default on a list of contract types, each ItemLeftMsg is written under
		/// tag 2 as its own length-prefixed nested message, one entry per element, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"ItemLefts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemLeftMsg> ItemLefts
		{
			get { return _ItemLefts; }
		}

		private int _Result = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		/// <summary>
		/// A zero Experience is omitted, as in the request class, so readers cannot tell "no
		/// change" apart from "field not sent".
		/// </summary>
		private int _Experience = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Experience
		{
			get { return _Experience; }
			set { _Experience = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The contract declares no members, so an instance serializes to zero bytes unless extension
	/// data was captured earlier. The message type itself is its whole content.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_UpgradeEquipBatch")]
	public class Msg_CL_UpgradeEquipBatch : global::ProtoBuf.IExtensible
	{
		public Msg_CL_UpgradeEquipBatch() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_UpgradeEquipBatch")]
	public class Msg_LC_UpgradeEquipBatch : global::ProtoBuf.IExtensible
	{
		public Msg_LC_UpgradeEquipBatch() {}

        /// <summary>
        /// All four scalar fields are required and are written on every serialize, even when they
        /// are 0.
        /// </summary>
        private int _m_Result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        private int _m_Money = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Money
        {
            get { return _m_Money; }
            set { _m_Money = value; }
        }
        private int _m_Gold = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Gold
        {
            get { return _m_Gold; }
            set { _m_Gold = value; }
        }
        private int _m_GoldCash = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_GoldCash
        {
            get { return _m_GoldCash; }
            set { _m_GoldCash = value; }
        }
        /// <summary>
        /// m_Guids (tag 5) and m_Level (tag 6) are separate lists. Nothing in this class ties their
        /// lengths or positions together, so any pairing between them depends on the code that
        /// fills them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _m_Guids = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(5, Name=@"m_Guids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> m_Guids
        {
            get { return _m_Guids; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_Level = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_Level
        {
            get { return _m_Level; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_RequestMpveAward")]
    public class Msg_CL_RequestMpveAward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields below are required, so an m_Type or m_Index of 0 is still written explicitly
        /// under its tag.
        /// </summary>
        public Msg_CL_RequestMpveAward() { }

        private int _m_Type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Type
        {
            get { return _m_Type; }
            set { _m_Type = value; }
        }
        private int _m_Index = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Index
        {
            get { return _m_Index; }
            set { _m_Index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_SendChat")]
    public class Msg_CL_SendChat : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// m_Type and m_Content are always written, and m_TargetNickName is written only when it
        /// differs from its default.
        /// </summary>
        public Msg_CL_SendChat() { }

        private int _m_Type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Type
        {
            get { return _m_Type; }
            set { _m_Type = value; }
        }
        /// <summary>
        /// The field starts at the same value its DefaultValue attribute names. A nickname left
        /// unset is therefore not written, and a reader that sees no tag 2 keeps that initial value
        /// rather than null.
        /// </summary>
        private string _m_TargetNickName = "";
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_TargetNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_TargetNickName
        {
            get { return _m_TargetNickName; }
            set { _m_TargetNickName = value; }
        }
        /// <summary>
        /// Unlike the nickname, m_Content has no DefaultValue and starts null. Any text assigned to
        /// it is written under tag 3 on every serialize.
        /// </summary>
        private string _m_Content = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Content
        {
            get { return _m_Content; }
            set { _m_Content = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ChatStatus")]
    public class Msg_LC_ChatStatus : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries only a required result code under tag 1, so a 0 result is still sent.
        /// </summary>
        public Msg_LC_ChatStatus() { }

        private int _m_Result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ChatResult")]
	public class Msg_LC_ChatResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Only m_Type (tag 1) and m_Content (tag 8) are required. The sender and target groups are
		/// optional, so a message that sets only the sender fields leaves tags 5 to 7 and 10 off
		/// the wire.
		/// </summary>
		public Msg_LC_ChatResult() {}
		
		private int _m_Type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Type
		{
			get { return _m_Type; }
			set { _m_Type = value; }
		}
		/// <summary>
		/// ulong values are written as unsigned varints. The default of 0 is omitted, so a zero
		/// sender guid is indistinguishable from one that was never set.
		/// </summary>
		private ulong _m_SenderGuid = default(ulong);
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_SenderGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_SenderGuid
		{
			get { return _m_SenderGuid; }
			set { _m_SenderGuid = value; }
		}
		/// <summary>
		/// The initial value matches DefaultValue, so an unset sender nickname is omitted on write
		/// and restored to that same value on read.
		/// </summary>
		private string _m_SenderNickName = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_SenderNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_SenderNickName
		{
			get { return _m_SenderNickName; }
			set { _m_SenderNickName = value; }
		}
		/// <summary>
		/// Hero ids follow the same rule: 0 is the default and is not written.
		/// </summary>
		private int _m_SenderHeroId = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_SenderHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SenderHeroId
		{
			get { return _m_SenderHeroId; }
			set { _m_SenderHeroId = value; }
		}
		/// <summary>
		/// Tags 5 to 7 mirror the sender tags 2 to 4 for the target side, each with its own zero or
		/// initial default.
		/// </summary>
		private ulong _m_TargetGuid = default(ulong);
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private string _m_TargetNickName = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_TargetNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_TargetNickName
		{
			get { return _m_TargetNickName; }
			set { _m_TargetNickName = value; }
		}
		private int _m_TargetHeroId = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_TargetHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_TargetHeroId
		{
			get { return _m_TargetHeroId; }
			set { _m_TargetHeroId = value; }
		}
		/// <summary>
		/// m_Content starts null and has no default, so whatever is set is always written under tag
		/// 8.
		/// </summary>
		private string _m_Content = default(string);
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Content
		{
			get { return _m_Content; }
			set { _m_Content = value; }
		}
		/// <summary>
		/// protobuf-net writes members in ascending tag order, so tags 9 and 10 come after
		/// m_Content. Protobuf readers accept fields in any order, so this does not constrain
		/// senders built with other libraries.
		/// </summary>
		private int _m_SenderVipLevel = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_SenderVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SenderVipLevel
		{
			get { return _m_SenderVipLevel; }
			set { _m_SenderVipLevel = value; }
		}
		private int _m_TargetVipLevel = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"m_TargetVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_TargetVipLevel
		{
			get { return _m_TargetVipLevel; }
			set { _m_TargetVipLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ChatWorldResult")]
    public class Msg_LC_ChatWorldResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds the same sender fields as Msg_LC_ChatResult but under renumbered tags 1 to 5,
        /// without the type, target or target VIP fields. Matching property names do not make the
        /// two classes wire-compatible.
        /// </summary>
        public Msg_LC_ChatWorldResult() {}
        
        /// <summary>
        /// Every sender field here is optional, so a message that sets only m_Content encodes just
        /// tag 4.
        /// </summary>
        private ulong _m_SenderGuid = default(ulong);
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_SenderGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_SenderGuid
        {
            get { return _m_SenderGuid; }
            set { _m_SenderGuid = value; }
        }
        private string _m_SenderNickName = "";
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_SenderNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_SenderNickName
        {
            get { return _m_SenderNickName; }
            set { _m_SenderNickName = value; }
        }
        private int _m_SenderHeroId = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_SenderHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SenderHeroId
        {
            get { return _m_SenderHeroId; }
            set { _m_SenderHeroId = value; }
        }
        private string _m_Content = default(string);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Content
        {
            get { return _m_Content; }
            set { _m_Content = value; }
        }
        private int _m_SenderVipLevel = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_SenderVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SenderVipLevel
        {
            get { return _m_SenderVipLevel; }
            set { _m_SenderVipLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SystemChatWorldResult")]
    public class Msg_LC_SystemChatWorldResult : global::ProtoBuf.IExtensible
    {
	    /// <summary>
	    /// A single required string under tag 1, with no sender fields, so receivers get only the
	    /// text.
	    /// </summary>
	    public Msg_LC_SystemChatWorldResult() {}
		
		private string _m_Content = default(string);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Content
		{
			get { return _m_Content; }
			set { _m_Content = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ChatAddShield")]
	public class Msg_CL_ChatAddShield : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Identifies the target by guid under tag 1. The next class uses tag 1 for a nickname
		/// string, so the two share a tag number but not a wire type.
		/// </summary>
		public Msg_CL_ChatAddShield() {}
		
		private ulong _m_TargetGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ChatAddShieldByName")]
	public class Msg_CL_ChatAddShieldByName : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Identifies the target by nickname instead of guid. The field has no DefaultValue and is
		/// required, so a set nickname is always written.
		/// </summary>
		public Msg_CL_ChatAddShieldByName() {}
		
		private string _m_TargetNickName = default(string);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_TargetNickName
		{
			get { return _m_TargetNickName; }
			set { _m_TargetNickName = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ChatAddShieldResult")]
	public class Msg_LC_ChatAddShieldResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Only m_Result is required. The guid, nickname and shield info are optional and omitted
		/// when they equal their defaults.
		/// </summary>
		public Msg_LC_ChatAddShieldResult() {}
		
		private int _m_Result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private ulong _m_TargetGuid = default(ulong);
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private string _m_TargetNickName = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_TargetNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_TargetNickName
		{
			get { return _m_TargetNickName; }
			set { _m_TargetNickName = value; }
		}
		/// <summary>
		/// ChatShieldInfoForMsg is written as a nested length-prefixed message under tag 4 when it
		/// is non-null. A reader of a message without tag 4 gets null here, so code that reads
		/// m_ShieldInfo has to allow for that.
		/// </summary>
		private ChatShieldInfoForMsg _m_ShieldInfo = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_ShieldInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ChatShieldInfoForMsg m_ShieldInfo
		{
			get { return _m_ShieldInfo; }
			set { _m_ShieldInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ChatDelShield")]
	public class Msg_CL_ChatDelShield : global::ProtoBuf.IExtensible
	{
		public Msg_CL_ChatDelShield() {}
		
		private ulong _m_TargetGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ChatDelShieldResult")]
	public class Msg_LC_ChatDelShieldResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The tags are reversed compared with Msg_LC_ChatAddShieldResult: the target guid is tag 1
		/// and the result is tag 2 here. Only the tag numbers matter on the wire, not the order of
		/// declaration.
		/// </summary>
		public Msg_LC_ChatDelShieldResult() {}
		
		private ulong _m_TargetGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		/// <summary>
		/// Both fields here are required, so a 0 result and a 0 guid are still written explicitly.
		/// </summary>
		private int _m_Result = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_RequireChatRoleInfo")]
	public class Msg_CL_RequireChatRoleInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds one required guid under tag 1. An unset guid is sent as an explicit 0 rather than
		/// left out.
		/// </summary>
		public Msg_CL_RequireChatRoleInfo() {}
		
		private ulong _m_TargetGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
