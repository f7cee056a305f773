/*
 * Defines a protobuf-net record with three required integers (Id, AdditionLevel and SkillStage, as
 * fields 1 to 3) and a repeated boolean list as field 4. ArenaInfoMsg nests it in both its
 * ActivePartners and FightParters lists, each instance written as its own length-prefixed entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartnerDataMsg")]
		public class PartnerDataMsg : global::ProtoBuf.IExtensible
		{
		  private int _Id;
		  private int _AdditionLevel;
		  private int _SkillStage;
		  private readonly System.Collections.Generic.List<bool> _EquipState = new System.Collections.Generic.List<bool>();

		  public PartnerDataMsg()
          {
          }

		
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int Id
			{
				get { return _Id; }
				set { _Id = value; }
			}
			
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AdditionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int AdditionLevel
			{
				get { return _AdditionLevel; }
				set { _AdditionLevel = value; }
			}
			
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SkillStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int SkillStage
			{
				get { return _SkillStage; }
				set { _SkillStage = value; }
			}
			
			/// <summary>
			/// The list starts empty and is filled by appending. It is not packed, so four flags
			/// cost eight bytes: the one-byte tag 0x20 plus a 0 or 1 for each.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name=@"EquipState", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<bool> EquipState
			{
				get { return _EquipState; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
