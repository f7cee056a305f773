/// <summary>
/// Results of adding a player to the block list.
/// </summary>
public enum AddShieldResult
{
    AddShieldResult_Success = 0,
    Ok = 0,
    AddShieldResult_Error_Has_Shield,
    AddShieldResult_Error_Self_Shield,
    AddShieldResult_Error_Target_Offline,
    AddShieldResult_Error_Shied_List_Exceed_Limitation,
    AddShieldResult_Error_Manager_Shield,
    AddShieldResult_Error_DB_Com_Error,
    ADD_NOTICE,
}
