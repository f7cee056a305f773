namespace MitaTec
{
    /// <summary>
    /// 高亮提示：字典键与参数（与Msg_RC_HighlightPrompt的dict_id、argument一致）
    /// </summary>
    public delegate void HighlightPromptDelegation(string dict_id, object[] args);
}
