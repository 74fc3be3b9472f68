/*
 * Drives an on-screen touch stick built from a GUITexture and its child textures. Awake
 * repositions and resizes the textures for a few specific screen widths, records the resting inset
 * and its center, and collects every Joystick in the scene. Each Update claims the first touch
 * that hits the texture, tells the other joysticks to drop that finger, follows it by finger id
 * and slides the texture vertically within radius of the center. GetAxis reads that displacement
 * back, divided by radius.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Joystick : MonoBehaviour
{
	/// <summary>
	/// Largest distance in pixels the stick may move from its resting center; GetAxis also divides
	/// by it.
	/// </summary>
	public float radius;

	/// <summary>
	/// Pixel displacement below which GetAxis reports zero.
	/// </summary>
	public float deadZoneRadius;

	private GUITexture gui;

	/// <summary>
	/// Resting lower-left corner of the inset; GetAxis measures displacement from here.
	/// </summary>
	private Vector2 startingPosition;

	/// <summary>
	/// Resting center of the inset, the origin for touch offsets in Update.
	/// </summary>
	private Vector2 startingScreenCenter;

	/// <summary>
	/// -1 while no finger is held; otherwise the finger's index in the touch list, found again each
	/// frame.
	/// </summary>
	private int touchIndex;

	private int fingerId;

	private Joystick[] otherJoysticks;

	public Joystick()
	{
		this.touchIndex = -1;
	}

	public virtual void Awake()
	{
		object components = null;
		this.gui = (GUITexture)base.GetComponent("GUITexture");
		// Insets with x beyond 240 are shifted horizontally by a per-width offset: 544 on
		// 1024-wide screens, while unlisted widths keep 0.
		if (this.gui.pixelInset.x > 240f)
		{
			int offset = 0;
			if (Screen.width == 1024)
			{
				offset += 544;
			}
			else if (Screen.width == 768)
			{
				offset += 288;
			}
			else if (Screen.width == 320)
			{
				offset += -160;
			}
			else
			{
				if (Screen.width == 640)
				{
					offset += 160;
				}
				else if (Screen.width == 960)
				{
					offset += 480;
				}
			}
			if (Screen.width == 960 || Screen.width == 640)
			{
				// On 960 and 640 the offset loses 1.5 widths and x is pinned so the right edge
				// sits at 480; with width 64 on 960, x becomes 416 and the offset 480 - 96 = 384.
				offset = (int)(offset - this.gui.pixelInset.width * 1.5f);
				Rect xInset = this.gui.pixelInset;
				xInset.x = this.gui.pixelInset.x + (480f - this.gui.pixelInset.x - this.gui.pixelInset.width);
				this.gui.pixelInset = xInset;
				Rect yInset = this.gui.pixelInset;
				yInset.y = this.gui.pixelInset.y + this.gui.pixelInset.y;
				this.gui.pixelInset = yInset;
			}
			// GetComponentsInChildren includes this object's own texture, so the offset lands on
			// it too: 416 + 384 = 800 in the example above.
			components = base.GetComponentsInChildren(typeof(GUITexture));
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(components);
			while (enumerator.MoveNext())
			{
				object obj = enumerator.Current;
				if (!(obj is GUITexture))
				{
					obj = RuntimeServices.Coerce(obj, typeof(GUITexture));
				}
				GUITexture texture = (GUITexture)obj;
				Rect inset = texture.pixelInset;
				inset.x = texture.pixelInset.x + offset;
				texture.pixelInset = inset;
				UnityRuntimeServices.Update(enumerator, texture);
			}
		}
		else if (Screen.width == 960 || Screen.width == 640)
		{
			// Left-side sticks on 960 and 640 screens get x and y doubled.
			Rect xInset = this.gui.pixelInset;
			xInset.x = this.gui.pixelInset.x + this.gui.pixelInset.x;
			this.gui.pixelInset = xInset;
			Rect yInset = this.gui.pixelInset;
			yInset.y = this.gui.pixelInset.y + this.gui.pixelInset.y;
			this.gui.pixelInset = yInset;
		}
		// Width and height of this and every child texture are doubled on 960 and 640 screens and
		// left as they are elsewhere.
		float scale = 1f;
		if (Screen.width == 960 || Screen.width == 640)
		{
			scale = 2f;
		}
		components = base.GetComponentsInChildren(typeof(GUITexture));
		IEnumerator scaleEnumerator = UnityRuntimeServices.GetEnumerator(components);
		while (scaleEnumerator.MoveNext())
		{
			object obj = scaleEnumerator.Current;
			if (!(obj is GUITexture))
			{
				obj = RuntimeServices.Coerce(obj, typeof(GUITexture));
			}
			GUITexture texture = (GUITexture)obj;
			Rect widthInset = texture.pixelInset;
			widthInset.width = texture.pixelInset.width * scale;
			texture.pixelInset = widthInset;
			UnityRuntimeServices.Update(scaleEnumerator, texture);
			Rect heightInset = texture.pixelInset;
			heightInset.height = texture.pixelInset.height * scale;
			texture.pixelInset = heightInset;
			UnityRuntimeServices.Update(scaleEnumerator, texture);
		}
		// Captured after all layout changes, so Update and GetAxis measure from the final layout.
		this.startingPosition = new Vector2(this.gui.pixelInset.x, this.gui.pixelInset.y);
		this.startingScreenCenter = new Vector2(this.gui.pixelInset.x + this.gui.pixelInset.width * 0.5f, this.gui.pixelInset.y + this.gui.pixelInset.height * 0.5f);
		// Includes this joystick itself; Update skips it when handing out the finger.
		this.otherJoysticks = (Joystick[])UnityEngine.Object.FindObjectsOfType(typeof(Joystick));
	}

	public virtual void Update()
	{
		Touch touch = default(Touch);
		// Looks for a new finger only when none is held; the first touch in list order that hits
		// the texture wins.
		if (this.touchIndex == -1)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				touch = Input.GetTouch(i);
				if (this.gui.HitTest(touch.position))
				{
					this.touchIndex = i;
					this.fingerId = touch.fingerId;
					for (int j = 0; j < this.otherJoysticks.Length; j++)
					{
						if (this.otherJoysticks[j] != this)
						{
							// Makes any other stick holding this finger let go of it.
							this.otherJoysticks[j].TouchTaken(this.fingerId);
						}
					}
					break;
				}
			}
		}
		// Touches listed before the stick's finger shift down when they end, so the index is found
		// again by the finger's id; a finger no longer listed leaves it at touchCount.
		if (this.touchIndex != -1)
		{
			this.touchIndex = Input.touchCount;
			for (int k = 0; k < Input.touchCount; k++)
			{
				if (Input.GetTouch(k).fingerId == this.fingerId)
				{
					this.touchIndex = k;
				}
			}
		}
		if (this.touchIndex != -1 && this.touchIndex < Input.touchCount)
		{
			touch = Input.GetTouch(this.touchIndex);
			// Began and Moved move the stick; a Stationary touch leaves the last inset in place.
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
			{
				Vector2 vector = touch.position - this.startingScreenCenter;
				// Offsets beyond radius are pulled back onto the circle: (30, 40) with radius 25
				// has length 50 and becomes (15, 20).
				if (vector.magnitude > this.radius)
				{
					float angle = Mathf.Atan2(vector.y, vector.x);
					vector.x = Mathf.Cos(angle) * this.radius;
					vector.y = Mathf.Sin(angle) * this.radius;
				}
				Rect pixelInset = this.gui.pixelInset;
				// Only y follows the finger; x keeps its resting value.
				pixelInset.y = vector.y + this.startingPosition.y;
				this.gui.pixelInset = pixelInset;
			}
			else
			{
				if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
				{
					this.touchIndex = -1;
					Rect pixelInset = this.gui.pixelInset;
					pixelInset.y = this.startingPosition.y;
					this.gui.pixelInset = pixelInset;
				}
			}
		}
		else
		{
			// Reached when no finger is held or the held finger has left the list; y snaps back to
			// rest.
			this.touchIndex = -1;
			Rect pixelInset = this.gui.pixelInset;
			pixelInset.y = this.startingPosition.y;
			this.gui.pixelInset = pixelInset;
		}
	}

	public virtual Vector3 GetAxis()
	{
		Vector3 vector = new Vector3(this.gui.pixelInset.x, this.gui.pixelInset.y, 0f) - (Vector3)this.startingPosition;
		// A y offset of 20 with radius 25 and dead zone 5 gives (0, 0.8, 0); offsets shorter than
		// 5 pixels give zero.
		return (vector.magnitude < this.deadZoneRadius) ? Vector3.zero : (vector / this.radius);
	}

	public virtual bool ContainsPosition(Vector2 touchPosition)
	{
		return this.gui.HitTest(touchPosition);
	}

	/// <summary>
	/// Called when another joystick claims the finger takenFingerId; gives it up and returns to rest.
	/// </summary>
	public virtual void TouchTaken(int takenFingerId)
	{
		// Resets both x and y, where Update only resets y.
		if (this.touchIndex != -1 && this.fingerId == takenFingerId)
		{
			this.touchIndex = -1;
			Rect xInset = this.gui.pixelInset;
			xInset.x = this.startingPosition.x;
			this.gui.pixelInset = xInset;
			Rect yInset = this.gui.pixelInset;
			yInset.y = this.startingPosition.y;
			this.gui.pixelInset = yInset;
		}
	}
}
