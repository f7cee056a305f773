/*
 * Outcome codes of an add-friend request, numbered upward from 0. Success is a second name for
 * AddFriendResult_Success; both are 0.
 */
namespace MitaTec
{
    /// <summary>
    /// Result of an add-friend request.
    /// </summary>
    public enum AddFriendResult
    {
        AddFriendResult_Success = 0,
        AddFriendResult_Error_NoThisPlayer,
        AddFriendResult_You_Has_Friend,
        AddFriendResult_You_HasApplyed,
        AddFriendResult_You_Blocked,
        AddFriendResult_FriendList_Is_Full,
        AddFriendResult_Error_DB_OP,
        Success = AddFriendResult_Success,
    }
}
