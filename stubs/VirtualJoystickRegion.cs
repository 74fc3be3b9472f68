// Stand-in for VirtualJoystickRegion, an outside touch-joystick script: the first touch's offset
// from where that touch began, and zero when no finger is down.
using UnityEngine;

public class VirtualJoystickRegion : MonoBehaviour
{
	public static Vector2 VJRvector;
	Vector2 began;

	public virtual void Update()
	{
		if (Input.touchCount == 0) { VJRvector = Vector2.zero; return; }
		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Began) began = touch.position;
		VJRvector = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ? Vector2.zero : touch.position - began;
	}
}
