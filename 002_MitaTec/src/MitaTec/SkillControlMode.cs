namespace MitaTec
{
    /// <summary>
    /// How the player's skills are driven.
    /// </summary>
    public enum SkillControlMode
    {
        kJoystick = 0,
        kTouch,
    }
}
