public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Boxed-object entry point: a non-null value is cast to the enum and passed with the reader to
    /// the overload taking the enum type, so a value of another type throws on the cast.
    /// </summary>
    internal static object ReadGmResultEnum(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            return ReadGmResultEnum((SyleDor.GmResultEnum)value, reader);
        }
        // A null value means no current value, so the enum's zero value is passed on instead.
        SyleDor.GmResultEnum defaultValue = default(SyleDor.GmResultEnum);
        return ReadGmResultEnum(defaultValue, reader);
    }

    /// <summary>
    /// Same null-to-default handling as the reader above.
    /// </summary>
    internal static object ReadGmStateEnum(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            return ReadGmStateEnum((SyleDor.GmStateEnum)value, reader);
        }
        SyleDor.GmStateEnum defaultValue = default(SyleDor.GmStateEnum);
        return ReadGmStateEnum(defaultValue, reader);
    }

    internal static object ReadShakeHandsRetType(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            return ReadShakeHandsRetType((SyleDor.Msg_RC_ShakeHands_Ret.RetType)value, reader);
        }
        SyleDor.Msg_RC_ShakeHands_Ret.RetType defaultValue = default(SyleDor.Msg_RC_ShakeHands_Ret.RetType);
        return ReadShakeHandsRetType(defaultValue, reader);
    }

    /// <summary>
    /// Does nothing beyond the base TypeModel construction.
    /// </summary>
    public ProtobufSerializer()
    {
    }
}
