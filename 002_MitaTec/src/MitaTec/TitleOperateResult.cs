/*
 * Numbers title-operation results from 0 (Operate_SUCCESS) upward: four status results, three Err_
 * failures, then three Show_ prompts.
 */
namespace MitaTec
{
    /// <summary>
    /// Result of a title operation.
    /// </summary>
    public enum TitleOperateResult
    {
        Operate_SUCCESS = 0,
        Operate_EXPIRE,
        Operate_TITLE_DELETED,
        Operate_GETING,
        Err_NotHaved,
        Err_NotOwned,
        Err_MaxWearing,
        Show_NewTitle,
        Show_ReqActive,
        Show_ClearHint,
    }
}
