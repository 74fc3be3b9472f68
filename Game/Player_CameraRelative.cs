/// <summary>
/// Pushes a rigidbody with forces along a pivot's flattened heading, using joystick and optional
/// keyboard input, and eases its yaw toward the move direction. Update only records a jump request,
/// and FixedUpdate applies it. The collision callbacks keep onGround and the drag in step, so a
/// jump request is accepted only while grounded.
/// </summary>
[System.Serializable]
public class Player_CameraRelative : UnityEngine.MonoBehaviour
{
	public float groundSpeed;
	public float airSpeed;
	public float jumpSpeed;
	public float onGroundDrag;
	public float inAirDrag;
	public float rotationDamping;
	public UnityEngine.Transform pivotTransform;
	public bool keyboardEnabled;
	public Joystick movementJoystick;
	private bool onGround;
	private bool jump;
	private UnityEngine.Rigidbody rb;
	private float yVelocity;
	private UnityEngine.Transform t;

	public virtual void Awake()
	{
		rb = rigidbody;
		t = transform;
		gameObject.layer = 8;
	}
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown( UnityEngine.KeyCode.Space ) && keyboardEnabled)
			Jump();
	}
	public virtual void FixedUpdate()
	{
		// The pivot's axes are flattened onto the horizontal plane, so tilting the pivot up or
		// down never pushes the body into the ground.
		UnityEngine.Vector3 forward = new UnityEngine.Vector3( pivotTransform.forward.x, 0, pivotTransform.forward.z ).normalized;
		UnityEngine.Vector3 right = new UnityEngine.Vector3( pivotTransform.right.x, 0, pivotTransform.right.z ).normalized;
		UnityEngine.Vector3 move = default(UnityEngine.Vector3);
		if (movementJoystick)
			move = movementJoystick.GetAxis();
		if (keyboardEnabled)
			move += new UnityEngine.Vector3( UnityEngine.Input.GetAxisRaw( "Horizontal" ), UnityEngine.Input.GetAxisRaw( "Vertical" ), 0 );
		// Keyboard input adds to joystick input and can exceed unit length. For example, (1, 1) is
		// cut to about (0.71, 0.71), so diagonal moves are not faster.
		if (move.sqrMagnitude > 1)
			move.Normalize();
		rb.AddForce( move.y * forward * (!onGround ? airSpeed : groundSpeed) );
		rb.AddForce( move.x * right * (!onGround ? airSpeed : groundSpeed) );
		// The point one unit ahead in the move direction is the LookAt target. Only the resulting
		// yaw is kept, and the old pitch and roll are restored.
		UnityEngine.Vector3 rv = t.position + move.y * forward + move.x * right;
		if (!UnityEngine.Mathf.Approximately( move.y, 0 ) || !UnityEngine.Mathf.Approximately( move.x, 0 )) {
			UnityEngine.Vector3 t_angle = t.rotation.eulerAngles;
			t.LookAt( rv );
			float t_yaw = t.rotation.eulerAngles.y;
			// yVelocity carries between steps, letting SmoothDampAngle ease the yaw over roughly
			// rotationDamping seconds.
			float angle = UnityEngine.Mathf.SmoothDampAngle( t_angle.y, t_yaw, ref yVelocity, rotationDamping );
			t_angle.y = angle;
			t.rotation = UnityEngine.Quaternion.Euler( t_angle );
		}
		// The request is consumed once, and onGround is cleared at once so no second jump can be
		// queued before landing.
		if (jump) {
			rb.AddForce( t.up * jumpSpeed );
			onGround = false;
			jump = false;
			rb.drag = inAirDrag;
		}
	}
	public virtual void Jump()
	{
		if (onGround)
			jump = true;
	}
	public virtual void OnCollisionEnter( UnityEngine.Collision collision )
	{
		float angle = UnityEngine.Vector3.Angle( collision.contacts[0].normal, UnityEngine.Vector3.up );
		// A contact whose normal is within 40 degrees of straight up counts as ground. Steeper
		// walls leave the state unchanged.
		if (angle < 40f) {
			onGround = true;
			rb.drag = onGroundDrag;
		}
	}
	public virtual void OnCollisionStay( UnityEngine.Collision collision )
	{
		float angle = UnityEngine.Vector3.Angle( collision.contacts[0].normal, UnityEngine.Vector3.up );
		if (angle < 40f) {
			onGround = true;
			rb.drag = onGroundDrag;
		}
	}
	public virtual void OnCollisionExit( UnityEngine.Collision collision )
	{
		// Leaving any collider marks the body airborne, even if another contact remains, until the
		// next OnCollisionStay sets it grounded again.
		onGround = false;
		rb.drag = inAirDrag;
	}
}
