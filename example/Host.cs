using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the engine's part: registers a builder per scene, loads the scene named on the command line and runs
/// frames of 1/60 s with the keys typed on standard input.
/// </summary>
public static class Host
{
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

	/// <summary>Registers the builder of a scene; one builder may serve several names.</summary>
	public static void Register(string scene, Action build) { builders[scene] = build; }

	/// <summary>Makes a fresh engine that builds its scenes here, then loads the named one.</summary>
	public static void Start(string scene)
	{
		Scenes.RegisterAll();
		Engine.Reset();
		Engine.sceneBuilder = Load;
		Engine.LoadLevel(scene);
	}

	static void Load(string scene)
	{
		Console.WriteLine("scene: " + scene);
		Build.Clear();
		Action build;
		if (builders.TryGetValue(scene, out build)) build();
		else Console.WriteLine("no builder for scene " + scene + ": it loads empty");
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.quitRequested; i++) Engine.Frame();
	}

	public static int Main(string[] args)
	{
		PlayerPrefs.Load("PlayerPrefs.txt");
		Start(args.Length > 0 ? args[0] : "SplashScreen");
		string line;
		while (!Engine.quitRequested && (line = Console.In.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			string arg = words.Length > 1 ? words[1].Trim() : "";
			try
			{
				if (!Command(words[0], arg)) break;
			}
			catch (ArgumentException e)
			{
				Console.WriteLine("? " + e.Message);
			}
		}
		if (Engine.quitRequested) Console.WriteLine("quit");
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>Carries out one input command; false ends the run.</summary>
	public static bool Command(string command, string arg)
	{
		switch (command)
		{
			case "press": Input.SetKey(Key(arg), true); break;
			case "release": Input.SetKey(Key(arg), false); break;
			case "tap": Input.SetKey(Key(arg), true); Frames(1); Input.SetKey(Key(arg), false); Frames(1); break;
			case "wait": Frames(int.Parse(arg)); break;
			case "mouse": Mouse(arg); break;
			case "click": Input.SetKey(KeyCode.Mouse0, true); Frames(1); Input.SetKey(KeyCode.Mouse0, false); Frames(1); break;
			case "look": Look(arg); break;
			case "add": Add(arg); break;
			case "quit": return false;
			default: throw new ArgumentException("unknown command " + command);
		}
		return true;
	}

	/// <summary>add KIND X Y [WORD]: places an object of that kind into the running level (see Scenes.Add).</summary>
	static void Add(string arg)
	{
		string[] a = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		if (a.Length < 3 || a.Length > 4 || !float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			|| !float.TryParse(a[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			throw new ArgumentException("add KIND X Y [WORD]");
		Scenes.Add(a[0], new Vector3(x, y, 0), a.Length > 3 ? a[3] : "");
	}

	static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

	static void Mouse(string path)
	{
		GameObject g = GameObject.Find(path);
		if (g == null) throw new ArgumentException("no active object " + path);
		Engine.Hover(g);
		Input.mousePosition = new Vector3(g.transform.position.x, g.transform.position.y, 0);
	}

	static void Look(string path)
	{
		GameObject g = Build.Find(path);
		if (g == null) { Console.WriteLine(path + ": none"); return; }
		string text = path + ": " + (g.activeInHierarchy ? "active" : "inactive") + " at " + g.transform.position;
		if (g.GetComponent<Renderer>() != null && g.GetComponent<Renderer>().sharedMaterial.mainTexture != null)
			text += " texture " + g.GetComponent<Renderer>().sharedMaterial.mainTexture.name;
		if (g.GetComponent<TextMesh>() != null) text += " text \"" + g.GetComponent<TextMesh>().text.Replace("\n", "\\n") + "\"";
		PlayerController pc = g.GetComponent<PlayerController>();
		if (pc != null) text += " state " + pc.myState;
		Console.WriteLine(text);
	}
}
