using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start for a test: the game's statics as at launch, empty PlayerPrefs in a file of its own.</summary>
public static class Fresh
{
	/// <summary>
	/// Every static field of src as at launch (arrays copied). The runtime runs a type initializer only once (invoking it
	/// again does nothing), so a fresh game puts these values back instead.
	/// </summary>
	static Dictionary<FieldInfo, object> launch;

#pragma warning disable CA2255
	[ModuleInitializer]
#pragma warning restore CA2255
	internal static void AtLaunch()
	{
		launch = new Dictionary<FieldInfo, object>();
		foreach (Type t in typeof(GlobalGameVariables).Assembly.GetTypes())
		{
			if (t.IsGenericTypeDefinition) continue;
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!f.IsLiteral && !f.IsInitOnly) launch[f] = Copy(f.GetValue(null));
			}
		}
	}

	static object Copy(object value) { Array a = value as Array; return a != null ? a.Clone() : value; }

	public static void Game()
	{
		foreach (KeyValuePair<FieldInfo, object> f in launch) f.Key.SetValue(null, Copy(f.Value));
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
