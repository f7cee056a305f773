#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  /// <summary>
  /// How a gift item opens; compared with the item config's m_UseLogicId. The numbers are not
  /// known from any surviving source: they are counted from 1 in the order the names were found.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GiftType")]
  public enum GiftType
  {
    [global::ProtoBuf.ProtoEnum(Name = @"GT_Bag", Value = 1)]
    GT_Bag = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"GT_NewComerBag", Value = 2)]
    GT_NewComerBag = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"GT_VipCard", Value = 3)]
    GT_VipCard = 3,
  }

}

#pragma warning restore CS1591, CS0612, CS3021
