#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  /// <summary>
  /// Result of a GM operation. The wire codes are the ones the precompiled serializer writes:
  /// Success 1, Failed 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GmResultEnum")]
  public enum GmResultEnum
  {
    [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 1)]
    Success = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"Failed", Value = 2)]
    Failed = 2,
  }

}

#pragma warning restore CS1591, CS0612, CS3021
