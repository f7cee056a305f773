/*
 * Shares a joystick axis through one static field that any code can read or write.
 */
using UnityEngine;

public class NGUIJoyStickData
{
	public static Vector2 JoystickAxis;
}
