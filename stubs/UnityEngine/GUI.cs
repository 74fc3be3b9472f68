// Stand-in for Unity's engine (UnityEngine): the immediate-mode GUI, textures, materials, GL and
// Gizmos. Nothing is drawn: each control is recorded with its screen rect, and a click given for
// a frame is answered by the first control drawn that frame whose rect holds the point.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
		public int passCount { get { return 1; } }
		public bool SetPass(int pass) { return true; }
	}

	public class Font : Object { }

	public class GUISkin : Object
	{
		public Font font;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>A control drawn in the last frame: its kind, screen rect, texture name or text, and its style's font size.</summary>
	public struct Drawn
	{
		public string kind, text;
		public Rect rect;
		public int fontSize;
		public override string ToString() { return kind + " " + text + " " + rect + (fontSize > 0 ? " size " + fontSize : ""); }
	}

	public static class GUI
	{
		public static readonly List<Drawn> drawn = new List<Drawn>();
		/// <summary>A click for this frame, in GUI coordinates (y down); cleared once a control answers it.</summary>
		public static Vector2? click;
		public static Color color = Color.white;
		static GUISkin _skin = new GUISkin();
		public static GUISkin skin { get { return _skin; } set { _skin = value ?? new GUISkin(); } }

		/// <summary>Records a control; an interactive one answers true when it takes this frame's click.</summary>
		internal static bool Draw(string kind, Rect r, string text, bool interactive, GUIStyle style = null)
		{
			r.x += GUILayout.offset.x;
			r.y += GUILayout.offset.y;
			drawn.Add(new Drawn { kind = kind, text = text, rect = r, fontSize = style != null ? style.fontSize : 0 });
			if (!interactive || !click.HasValue || !r.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		internal static float ClickX { get { return click.HasValue ? click.Value.x : 0; } }

		public static bool Button(Rect r, Texture image, string text) { return Draw("button", r, image ? image.name : text, true); }
		public static bool Button(Rect r, string text) { return Draw("button", r, text, true); }
		public static void DrawTexture(Rect r, Texture image) { Draw("texture", r, image ? image.name : "", false); }
		public static void Label(Rect r, string text) { Draw("label", r, text, false); }
		public static void Label(Rect r, string text, GUIStyle style) { Draw("label", r, text, false, style); }
	}

	/// <summary>Areas nest and offset the rects inside them; layout controls go in rows 20 px high.</summary>
	public static class GUILayout
	{
		class Area { public Rect rect; public float x, y; public bool horizontal; }
		static readonly Stack<Area> areas = new Stack<Area>();
		internal static Vector2 offset;

		public static void BeginArea(Rect r)
		{
			r.x += offset.x;
			r.y += offset.y;
			areas.Push(new Area { rect = r });
			offset = new Vector2(r.x, r.y);
		}

		public static void EndArea()
		{
			areas.Pop();
			offset = areas.Count > 0 ? new Vector2(areas.Peek().rect.x, areas.Peek().rect.y) : Vector2.zero;
		}

		/// <summary>The next layout rect, relative to the current area.</summary>
		static Rect Next()
		{
			Area a = areas.Count > 0 ? areas.Peek() : new Area { rect = new Rect(0, 0, Screen.width, Screen.height) };
			if (!a.horizontal) { a.y += 20; return new Rect(0, a.y - 20, a.rect.width, 20); }
			a.x += 100;
			return new Rect(a.x - 100, a.y, 100, 20);
		}

		public static void BeginHorizontal() { if (areas.Count > 0) { areas.Peek().horizontal = true; areas.Peek().x = 0; } }
		public static void EndHorizontal() { if (areas.Count > 0) { areas.Peek().horizontal = false; areas.Peek().y += 20; } }

		public static void Label(string text) { GUI.Draw("label", Next(), text, false); }
		public static bool Button(string text) { return GUI.Draw("button", Next(), text, true); }
		public static bool Toggle(bool value, string text) { return GUI.Draw("toggle", Next(), text, true) ? !value : value; }

		public static float HorizontalSlider(float value, float left, float right)
		{
			Rect r = Next();
			float x = GUI.ClickX;
			if (!GUI.Draw("slider", r, value.ToString("0.##"), true)) return value;
			return left + (x - r.x - offset.x) / r.width * (right - left);
		}

		public static int Toolbar(int selected, string[] texts)
		{
			Rect r = Next();
			r.width /= texts.Length;
			for (int i = 0; i < texts.Length; i++, r.x += r.width)
				if (GUI.Draw("toolbar", r, texts[i], true)) selected = i;
			return selected;
		}
	}

	public static class GL
	{
		public const int LINES = 1;
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadPixelMatrix() { }
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Vertex3(float x, float y, float z) { }
	}

	/// <summary>The editor's gizmos, printed one a line.</summary>
	public static class Gizmos
	{
		public static Color color = Color.white;
		public static void DrawSphere(Vector3 center, float radius) { Console.WriteLine("gizmo sphere " + center + " " + radius); }
		public static void DrawLine(Vector3 from, Vector3 to) { Console.WriteLine("gizmo line " + from + " " + to); }
	}
}
