namespace MitaTec
{
    /// <summary>
    /// The movement state of a player character (UserInfo.GetMovementStateInfo()).
    /// </summary>
    public class UserMovementStateInfo : MovementStateInfo
    {
    }
}
