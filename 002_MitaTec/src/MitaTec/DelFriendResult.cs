namespace MitaTec
{
    /// <summary>
    /// Result of a delete-friend request.
    /// </summary>
    public enum DelFriendResult
    {
        Success = 0,
        Failure,
    }
}
