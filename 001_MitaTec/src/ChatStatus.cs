/*
 * Status codes for chat input checks, voice messages and block-list changes; values count up from
 * 0 in declaration order, so inserting a member shifts every later value.
 */
namespace MitaTec.Network
{
    /// <summary>
    /// Chat results and checks; ChatHelper.ShowChatStatusTip shows a tip for each.
    /// </summary>
    public enum ChatStatus
    {
        CS_Empty,
        CS_CannotBeBlankSpace,
        CS_OverLimitCharacters,
        CS_TooFrequently,
        CS_LevelLimit,
        CS_PrivateFormat,
        CS_PrivateNotExist,
        CS_PrivateSelf,
        CS_TeamUnavailable,
        CS_CorpsUnavailable,
        CS_VoiceMessageCanceled,
        CHAT_OUTOFINPUT,
        CHAT_VOICE_NOCREATE,
        CHAT_VOICE_NORECORD,
        CHAT_VOICE_NOUP,
        CHAT_VOICE_NODOWN,
        CHAT_VOICE_RECORD_TOO_SHORT,
        ChatStatus_NotYetRecord,
        /// <summary>
        /// These block-list results share names with AddShieldResult and DelShieldResult but not
        /// their numbers (Has_Shield is 1 there and 20 here), so a code cannot be cast from one
        /// enum to the other.
        /// </summary>
        ChatStatus_Product_Shield_Ok,
        ChatStatus_Product_UnShield_Ok,
        ChatStatus_Error_Has_Shield,
        ChatStatus_Error_Self_Shield,
        ChatStatus_Error_Not_Shield_Exist,
        ChatStatus_Error_Target_Offline,
        ChatStatus_Error_Shied_List_Exceed_Limitation,
        ChatStatus_Error_Manager_Shield,
        ChatStatus_Error_DB_Com_Error,
        ChatStatus_Error_NoInCity,
    }
}
