// Stand-in for Unity's engine (UnityEngine): renderers, bodies, colliders, wheels, GUI textures,
// particles, collisions and raycasts. Plain fields; no physics solver: a raycast hits only the
// ground plane y = 0, and a force changes a body's velocity over one 0.02 s step.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material;
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }
	}

	public class Collider : Component { }

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, suspensionDistance = 0.3f, steerAngle, rpm, sidewaysSlip;

		public bool GetGroundHit(out WheelHit hit)
		{
			Vector3 p = transform.position;
			hit = new WheelHit { point = new Vector3(p.x, 0, p.z), sidewaysSlip = sidewaysSlip };
			return true;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			if (origin.y < 0 || d.y >= 0 || origin.y / -d.y > distance) return false;
			hit.point = origin + d * (origin.y / -d.y);
			return true;
		}
	}

	public class GUITexture : Behaviour
	{
		/// <summary>Screen rect in pixels, y up from the bottom.</summary>
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public enum ParticleRenderMode { Billboard, HorizontalBillboard, VerticalBillboard }

	public class ParticleRenderer : Renderer
	{
		public ParticleRenderMode particleRenderMode;
	}

	public class ParticleEmitter : Component
	{
		public float minEnergy, maxEnergy, minSize, maxSize, minEmission, maxEmission;
	}

	public class EllipsoidParticleEmitter : ParticleEmitter { }

	public struct ContactPoint
	{
		public Vector3 normal;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}
}
