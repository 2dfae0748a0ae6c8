// Stand-in for the Easy Touch joystick plugin, which no registry serves: the stick's name and axis,
// and the two static events that JoystickEvent listens to. The engine side raises them for a named
// stick with the axis the start was given.
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
}

public static class EasyJoystick
{
    public delegate void JoystickMoveHandler(MovingJoystick move);

    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveHandler On_JoystickMoveEnd;

    /// <summary>Engine side: the stick of that name is moved to the axis.</summary>
    public static void Move(string joystickName, Vector2 joystickAxis)
    {
        On_JoystickMove?.Invoke(new MovingJoystick { joystickName = joystickName, joystickAxis = joystickAxis });
    }

    /// <summary>Engine side: the stick of that name is let go.</summary>
    public static void MoveEnd(string joystickName)
    {
        On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = joystickName });
    }
}
