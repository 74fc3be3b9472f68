/*
 * Drives the game from standard input, one command a line, named by its first word. Click, key and
 * touch put input into the stub engine's static state and run one Engine.Frame, which clears that
 * input again. Enter, exit, collide and leave send a single message to one object, while axis,
 * move, set and screen only change state. A failing command prints an error and the loop goes on,
 * and after every line LoadRequested builds any level a script asked for.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: builds a level (MainMenu unless named), runs one frame, then reads commands from
/// standard input, one a line, until end of input or quit.
/// </summary>
public static class Program
{
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;

	public static void Main(string[] args)
	{
		Levels.five = args.Contains("five");
		// five may stand anywhere; the first other argument names the level, as in five
		// KhandalaScene4.
		Application.levelRequested = args.FirstOrDefault(a => a != "five") ?? "MainMenu";
		Engine.LoadRequested();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			// rest is the line after the first word, so click Start Game keeps Start Game whole
			// for matching control text.
			try { Run(w, line.Substring(line.IndexOf(w[0]) + w[0].Length).Trim()); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			// Runs after failed commands too, so a level requested before the error still loads.
			Engine.LoadRequested();
		}
	}

	static float F(string s) { return float.Parse(s, inv); }

	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
	}

	static void Run(string[] w, string rest)
	{
		switch (w[0])
		{
			case "frame":
				// LoadRequested after each frame builds a level asked for mid-run before the next
				// frame; the count defaults to 1, and zero or less runs no frame.
				for (int i = w.Length > 1 ? int.Parse(w[1]) : 1; i > 0; i--) { Engine.Frame(); Engine.LoadRequested(); }
				break;
			case "click":
				float x, y;
				if (w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, inv, out x) && float.TryParse(w[2], NumberStyles.Float, inv, out y))
					GUI.click = new Vector2(x, y);
				else
				{
					// Labels and textures cannot take clicks. Drawn is a struct, so no match
					// yields a default with null text. A button at (100, 50, 200, 40) is clicked
					// at (200, 70).
					Drawn d = GUI.drawn.Where(c => c.kind != "texture" && c.kind != "label").FirstOrDefault(c => c.text == rest);
					if (d.text == null) throw new ArgumentException("no control " + rest);
					GUI.click = new Vector2(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2);
				}
				Engine.Frame();
				break;
			case "key":
				// Pressed and released in one frame; Frame clears both lists afterwards.
				Input.keysDown.Add(w[1]);
				Input.keysUp.Add(w[1]);
				Engine.Frame();
				break;
			case "touch":
				Input.touches.Add(new Touch { position = new Vector2(F(w[1]), F(w[2])), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[3], true) });
				Engine.Frame();
				break;
			case "axis":
				// Frame never clears axes, so the value holds until it is set again.
				Input.axes[w[1]] = F(w[2]);
				break;
			case "move":
				Transform t = Find(w[1]).transform;
				t.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
				if (w.Length > 5) t.rotation = Quaternion.Euler(0, F(w[5]), 0);
				break;
			case "enter":
			case "exit":
				// enter A B sends the message to A alone, with B's collider as its argument.
				Engine.Broadcast(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find(w[2]).GetComponent<Collider>(), new() { Find(w[1]) });
				break;
			case "collide":
			case "leave":
				Vector3 normal = w[0] == "collide" ? new Vector3(F(w[2]), F(w[3]), F(w[4])) : Vector3.up;
				Collision hit = new Collision { contacts = new[] { new ContactPoint { normal = normal } } };
				Engine.Broadcast(w[0] == "collide" ? "OnCollisionEnter" : "OnCollisionExit", hit, new() { Find(w[1]) });
				break;
			case "set":
				// Split at the last dot, so an object name may contain dots; with no dot,
				// Substring gets -1 and throws.
				Set(w[1].Substring(0, w[1].LastIndexOf('.')), w[1].Substring(w[1].LastIndexOf('.') + 1), w[2]);
				break;
			case "screen":
				Screen.width = int.Parse(w[1]);
				Screen.height = int.Parse(w[2]);
				break;
			case "level":
				Application.LoadLevel(w[1]);
				break;
			case "gizmos":
				Engine.Broadcast("OnDrawGizmos");
				break;
			case "show":
				if (w.Length == 1) foreach (Drawn d in GUI.drawn) Console.WriteLine(d);
				else Show(rest);
				break;
			default:
				throw new ArgumentException("unknown command " + w[0]);
		}
	}

	static Type Script(string name)
	{
		// Tried in order: a game script, a UnityEngine type, then the bare name in GameObject's
		// assembly; null if none matches.
		return typeof(Lap2Script).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name) ?? typeof(GameObject).Assembly.GetType(name);
	}

	/// <summary>Sets the member of the first component of that object that has one, or else a class's static member.</summary>
	static void Set(string owner, string member, string value)
	{
		Type type = Script(owner);
		object target = null;
		// An object of that name wins over a class. For a class, target stays null, so only a
		// static field can be set.
		if (type == null || GameObject.Find(owner))
		{
			target = Find(owner).components.FirstOrDefault(c => c.GetType().GetField(member) != null) ?? throw new ArgumentException("no member " + member);
			type = target.GetType();
		}
		FieldInfo f = type.GetField(member) ?? throw new ArgumentException("no member " + member);
		// Convert.ChangeType takes numbers, bools and strings in invariant culture; an enum or
		// vector field throws.
		f.SetValue(target, Convert.ChangeType(value, f.FieldType, inv));
	}

	/// <summary>An object's place, yaw, material, its scripts' and engine components' public values; or a class's public statics.</summary>
	static void Show(string name)
	{
		Type type = Script(name);
		if (type != null && !GameObject.Find(name))
		{
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static)) Console.WriteLine(type.Name + "." + f.Name + " = " + Value(f.GetValue(null)));
			return;
		}
		GameObject g = Find(name);
		Renderer r = g.renderer;
		Console.WriteLine(g.name + " at " + g.transform.position + " yaw " + g.transform.rotation.eulerAngles.y.ToString("0.#", inv) + (r ? " material " + Value(r.material) + (r.enabled ? "" : " hidden") : "") + (g.rigidbody ? " velocity " + g.rigidbody.velocity : ""));
		// DeclaredOnly hides inherited fields. Statics are listed too, so a shared counter appears
		// on every object carrying the script.
		foreach (MonoBehaviour c in g.components.OfType<MonoBehaviour>())
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
				Console.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + Value(f.GetValue(f.IsStatic ? null : c)));
		foreach (Component c in g.components.Where(c => !(c is MonoBehaviour || c is Transform)))
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Component)))
				Console.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + Value(f.GetValue(c)));
	}

	static string Value(object v)
	{
		if (v is Array a) return "[" + string.Join(", ", a.Cast<object>().Select(Value)) + "]";
		if (v is UnityEngine.Object o) return o ? o.name : "none";
		return v == null ? "none" : Convert.ToString(v, inv);
	}
}
