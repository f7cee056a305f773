namespace MitaTec
{
    /// <summary>
    /// Touch is 0, so an unset InputType field reads as Touch.
    /// </summary>
    public enum InputType
    {
        Touch = 0,//触控
        Joystick=1,//摇杆
    }
}
