// Stand-in for Unity's engine (UnityEngine): objects, components, transforms and SendMessage.
// Plain: it keeps the scene's objects in creation order and calls scripts by name; the console
// player in example/ runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object Instantiate(Object original) { return Instantiate(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, (Vector3?)position, rotation); }

		static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original is Component c)
			{
				GameObject copy = Clone(c.gameObject, position, rotation);
				return copy.components[c.gameObject.components.IndexOf(c)];
			}
			if (original is GameObject g) return Clone(g, position, rotation);
			return (Object)original.MemberwiseClone();
		}

		static GameObject Clone(GameObject g, Vector3? position, Quaternion? rotation)
		{
			GameObject copy = new GameObject(g.name + "(Clone)");
			copy.activeSelf = g.activeSelf;
			copy.layer = g.layer;
			copy.components.Clear();
			foreach (Component c in g.components)
			{
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			Transform t = copy.transform;
			t.children = new List<Transform>();
			t.parent = null;
			foreach (Transform child in g.transform.children) Clone(child.gameObject, null, null).transform.parent = t;
			if (position.HasValue) t.position = position.Value;
			if (rotation.HasValue) t.rotation = rotation.Value;
			return copy;
		}

		public static void Destroy(Object o)
		{
			if (!o) return;
			o.destroyed = true;
			if (o is GameObject g)
			{
				GameObject.live.Remove(g);
				foreach (Transform child in g.transform.children.ToArray()) Destroy(child.gameObject);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			Object[] found = GameObject.live.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			Array typed = Array.CreateInstance(type, found.Length);
			Array.Copy(found, typed, found.Length);
			return (Object[])typed;
		}
	}

	public class GameObject : Object
	{
		/// <summary>The scene's objects in creation order.</summary>
		public static readonly List<GameObject> live = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public bool activeSelf = true;
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			live.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = components.Where(type.IsInstanceOfType).ToList();
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public static GameObject Find(string name) { return live.FirstOrDefault(g => g.activeSelf && g.name == name); }

		public void SetActive(bool value) { activeSelf = value; }

		public void SendMessage(string methodName) { Send(methodName, false, null); }
		public void SendMessage(string methodName, object value) { Send(methodName, true, value); }

		void Send(string methodName, bool withValue, object value)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= (withValue ? 1 : 0));
				if (m == null) continue;
				try { m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }

		public static void print(object message) { Console.Error.WriteLine("log: " + message); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		Vector3 _position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform _parent;

		/// <summary>World position; moving a transform carries its children along.</summary>
		public Vector3 position
		{
			get { return _position; }
			set { Vector3 delta = value - _position; _position = value; foreach (Transform c in children) c.position += delta; }
		}

		public Transform parent
		{
			get { return _parent; }
			set { if (_parent != null) _parent.children.Remove(this); _parent = value; if (value != null) value.children.Add(this); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 point) { return position + rotation * point; }
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			if (d.sqrMagnitude == 0) return;
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}
