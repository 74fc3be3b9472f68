using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds a level as the player does, with the shared statics set as a fresh start has them.</summary>
static class Scene
{
	public static void Load(string level, bool five = false)
	{
		foreach (GameObject g in GameObject.live.ToList()) UnityEngine.Object.Destroy(g);
		Time.time = 0;
		Time.timeScale = 1;
		Screen.width = 1280;
		Screen.height = 720;
		GUI.click = null;
		Application.levelRequested = null;
		Input.axes.Clear();
		Input.keysDown.Clear();
		Input.touches.Clear();
		Levels.five = five;
		Levels.Build(level);
	}

	/// <summary>What the game prints while the action runs.</summary>
	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	public static bool Drawn(string text) { return GUI.drawn.Any(d => d.text == text); }

	public static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>Clicks the middle of the control last drawn with that texture name or text, and runs a frame.</summary>
	public static void Click(string text)
	{
		Rect r = GUI.drawn.First(d => d.text == text && d.kind != "texture").rect;
		GUI.click = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		Engine.Frame();
	}
}
