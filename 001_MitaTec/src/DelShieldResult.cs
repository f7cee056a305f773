/// <summary>
/// Results of removing a player from the block list.
/// </summary>
public enum DelShieldResult
{
    DelShieldResult_Success = 0,
    Ok = 0,
    DelShieldResult_Error_Not_Exist,
    DelShieldResult_Error_Db_Error,
}
