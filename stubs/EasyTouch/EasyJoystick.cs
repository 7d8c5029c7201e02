// Stand-in for EasyTouch's on-screen joystick: the example and the tests push or release the stick, and
// it raises the move events that the player scripts listen to.
using System;
using UnityEngine;

public class MovingJoystick
{
    public Vector2 joystickValue;
    /// <summary>The stick's heading as a z rotation: from straight up, counter-clockwise (the move scripts turn the body to it).</summary>
    public float Axis2Angle(bool inDegree)
    {
        float a = (float)Math.Atan2(-joystickValue.x, joystickValue.y);
        return inDegree ? a * Mathf.Rad2Deg : a;
    }
}

public static class EasyJoystick
{
    public delegate void JoystickMoveHandler(MovingJoystick move);
    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveHandler On_JoystickMoveEnd;

    /// <summary>Holds the stick at value (each axis -1..1) for one frame's event.</summary>
    public static void Push(Vector2 value)
    {
        if (On_JoystickMove != null) On_JoystickMove(new MovingJoystick { joystickValue = value });
    }
    public static void Release()
    {
        if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(new MovingJoystick());
    }
}
