/// <summary>
/// Each frame, moves the object by VirtualJoystickRegion's shared vector scaled down by 100,
/// reading that class's static field rather than its own VJRvector.
/// </summary>
[System.Serializable]
public class testScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D texBack;
	public UnityEngine.Texture2D texFront;
	public UnityEngine.Vector3 movement = UnityEngine.Vector3.zero;
	public UnityEngine.Vector2 VJRvector = UnityEngine.Vector2.zero;
	public UnityEngine.Vector2 VJRnormals;
	public bool VJRdoubleTap;

	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		// Translate works in local space with no frame-time scaling, so a vector of (50, 100)
		// moves 0.5 right and 1 forward every frame.
		transform.Translate( VirtualJoystickRegion.VJRvector.x / 100, 0, VirtualJoystickRegion.VJRvector.y / 100 );
	}
	public virtual void moveForward()
	{
	}
}
