// Stand-in for Unity's engine (UnityEngine): time, screen, input, application and settings.
// The console player in example/ sets time, screen size and input each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime = 0.02f, smoothDeltaTime = 0.02f, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public enum KeyCode { Escape, Space, R }
	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input
	{
		/// <summary>Keys pressed and released this frame, by name ("escape", "r", "space").</summary>
		public static readonly HashSet<string> keysDown = new HashSet<string>(), keysUp = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key.ToString().ToLowerInvariant()); }
		public static float GetAxisRaw(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public enum RuntimePlatform { LinuxPlayer, WindowsWebPlayer, OSXWebPlayer, OSXDashboardPlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string unityVersion = "4.3.4f1";
		/// <summary>The level last asked for; the player builds it at the frame's end.</summary>
		public static string levelRequested;

		public static void LoadLevel(string name) { levelRequested = name; }
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
		public static void Quit() { Console.WriteLine("quit"); }
	}

	public static class QualitySettings
	{
		public static readonly string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		static int level = 3;
		public static int GetQualityLevel() { return level; }
		public static void IncreaseLevel() { level = Math.Min(level + 1, names.Length - 1); }
		public static void DecreaseLevel() { level = Math.Max(level - 1, 0); }
	}

	public static class SystemInfo
	{
		public static string graphicsDeviceName = "none", graphicsDeviceVersion = "none", graphicsDeviceVendor = "none";
		public static int graphicsMemorySize = 0;
		public static bool supportsShadows, supportsImageEffects, supportsRenderTextures;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets() { }
	}
}
