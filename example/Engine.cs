using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: runs a frame's messages on every active object in creation order,
/// moves time, and builds the level a script asked for when the player calls LoadRequested.
/// </summary>
public static class Engine
{
	static readonly HashSet<GameObject> started = new HashSet<GameObject>();

	/// <summary>Sends a message to every active object; an error in one script is printed and the frame goes on.</summary>
	public static void Broadcast(string message, object value = null, List<GameObject> objects = null)
	{
		foreach (GameObject g in objects ?? GameObject.live.ToList())
		{
			if (!g || !g.activeSelf) continue;
			try { if (value == null) g.SendMessage(message); else g.SendMessage(message, value); }
			catch (Exception e) { Console.Error.WriteLine("error: " + g.name + "." + message + ": " + e.Message); }
		}
	}

	public static void Frame()
	{
		Time.deltaTime = Time.smoothDeltaTime = 0.02f * Time.timeScale;
		List<GameObject> fresh = GameObject.live.Where(g => g.activeSelf && started.Add(g)).ToList();
		foreach (string m in new[] { "Awake", "OnEnable", "Start" }) Broadcast(m, null, fresh);
		if (Time.timeScale > 0) Broadcast("FixedUpdate");
		Broadcast("Update");
		Broadcast("LateUpdate");
		GUI.drawn.Clear();
		Broadcast("OnGUI");
		Broadcast("OnPostRender");
		Time.time += Time.deltaTime;
		GUI.click = null;
		Input.keysDown.Clear();
		Input.keysUp.Clear();
		Input.touches.Clear();
	}

	/// <summary>Builds the level a script asked for, keeping statics, and runs its first frame.</summary>
	public static void LoadRequested()
	{
		string level = Application.levelRequested;
		if (level == null) return;
		Application.levelRequested = null;
		foreach (GameObject g in GameObject.live.ToList()) UnityEngine.Object.Destroy(g);
		started.Clear();
		Console.WriteLine("level " + level);
		Levels.Build(level);
		Frame();
	}
}
