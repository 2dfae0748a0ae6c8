/*
 * Drives this object's Animation component from a joystick named "moveturn". Handlers are
 * subscribed to EasyJoystick's static move events only while the object is enabled. The clip is
 * chosen from the size of the vertical axis, and movement ending fades back to "idle".
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour {

	void OnEnable()
	{
		EasyJoystick.On_JoystickMove += On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
	}
	
	void OnDisable()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}
	
	void OnDestroy()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}

    void On_JoystickMoveEnd(MovingJoystick move)
    {
        if (move.joystickName == "moveturn")
        {
            GetComponent<Animation>().CrossFade("idle");
        }
    }

    void On_JoystickMove(MovingJoystick move)
	{
		if (move.joystickName == "moveturn") 
		{
            // Only the size of y counts: y = -0.3 plays "caminar_derecha", y = 0.7 plays
            // "avanzar", and y = 0 starts no new fade.
            if (Mathf.Abs(move.joystickAxis.y) > 0 && Mathf.Abs(move.joystickAxis.y) < 0.5)
            {
                GetComponent<Animation>().CrossFade("caminar_derecha");
			}
            else if (Mathf.Abs(move.joystickAxis.y) >= 0.5)
            {
                GetComponent<Animation>().CrossFade("avanzar");
            }
		}
	}
}
