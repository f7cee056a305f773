#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  /// <summary>
  /// Account state shown to a GM. The wire codes are the ones the precompiled serializer writes:
  /// Online 1, Offline 2, Banned 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GmStateEnum")]
  public enum GmStateEnum
  {
    [global::ProtoBuf.ProtoEnum(Name = @"Online", Value = 1)]
    Online = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"Offline", Value = 2)]
    Offline = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"Banned", Value = 3)]
    Banned = 3,
  }

}

#pragma warning restore CS1591, CS0612, CS3021
