/// <summary>
/// Whether the joystick moves the player: switched off while a window covers the stick (the task
/// window) or while a guide step holds the player.
/// </summary>
public static class JoyStickInputProvider
{
    public static bool JoyStickEnable
    {
        get { return s_JoyStickEnable; }
        set { s_JoyStickEnable = value; }
    }

    private static bool s_JoyStickEnable = true;
}
