using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start for a test: the game's statics as at launch, empty PlayerPrefs in a file of its own.</summary>
public static class Fresh
{
	public static void Game()
	{
		foreach (Type t in typeof(GlobalGameVariables).Assembly.GetTypes())
		{
			if (t.TypeInitializer != null && !t.IsGenericTypeDefinition) t.TypeInitializer.Invoke(null, null);
		}
		PlayerPrefs.Load(Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt"));
	}

	/// <summary>A fresh game started in the named scene.</summary>
	public static void Start(string scene)
	{
		Game();
		Host.Start(scene);
	}

	/// <summary>Holds a key for one frame, then lets it go for one.</summary>
	public static void Tap(KeyCode key)
	{
		Input.SetKey(key, true);
		Host.Frames(1);
		Input.SetKey(key, false);
		Host.Frames(1);
	}
}
