using System.Collections.Generic;
using UnityEngine;

/// <summary>What the scene builders share: objects made along a path of names, and blank placeholder art.</summary>
public static class Build
{
	static readonly List<GameObject> roots = new List<GameObject>();

	internal static void Clear() { roots.Clear(); }

	/// <summary>The object at a path such as "MMCam/MMGUI/Quit", made (with any missing parents) if it is not there.</summary>
	public static GameObject Obj(string path)
	{
		string[] parts = path.Split('/');
		GameObject g = Root(parts[0]);
		for (int i = 1; i < parts.Length; i++)
		{
			Transform t = g.transform.Find(parts[i]);
			if (t == null)
			{
				GameObject child = new GameObject(parts[i]);
				child.transform.parent = g.transform;
				child.transform.localPosition = Vector3.zero;
				t = child.transform;
			}
			g = t.gameObject;
		}
		return g;
	}

	/// <summary>The object at the path, placed at a local position.</summary>
	public static GameObject Obj(string path, Vector3 localPosition)
	{
		GameObject g = Obj(path);
		g.transform.localPosition = localPosition;
		return g;
	}

	static GameObject Root(string name)
	{
		foreach (GameObject r in roots)
		{
			if (r != null && r.name == name) return r;
		}
		GameObject g = new GameObject(name);
		roots.Add(g);
		return g;
	}

	/// <summary>An object at the path whether active or not; null if none was built.</summary>
	public static GameObject Find(string path)
	{
		GameObject active = GameObject.Find(path);
		if (active != null) return active;
		string[] parts = path.Split(new[] { '/' }, 2);
		foreach (GameObject r in roots)
		{
			if (r == null || r.name != parts[0]) continue;
			Transform t = parts.Length > 1 ? r.transform.Find(parts[1]) : r.transform;
			if (t != null) return t.gameObject;
		}
		return null;
	}

	public static T Add<T>(string path) where T : Component { return Obj(path).AddComponent<T>(); }

	/// <summary>A visible quad: a renderer with its own blank material.</summary>
	public static GameObject Quad(string path)
	{
		GameObject g = Obj(path);
		if (g.GetComponent<Renderer>() == null) g.AddComponent<MeshRenderer>();
		return g;
	}

	public static Texture2D Tex(string name)
	{
		Texture2D t = new Texture2D(4, 4);
		t.name = name;
		return t;
	}

	/// <summary>Blank textures named prefix0, prefix1, ...</summary>
	public static Texture2D[] Texs(string prefix, int count)
	{
		Texture2D[] t = new Texture2D[count];
		for (int i = 0; i < count; i++) t[i] = Tex(prefix + i);
		return t;
	}

	public static AudioClip Clip(string name)
	{
		AudioClip c = new AudioClip();
		c.name = name;
		return c;
	}

	public static AudioClip[] Clips(string prefix, int count)
	{
		AudioClip[] c = new AudioClip[count];
		for (int i = 0; i < count; i++) c[i] = Clip(prefix + i);
		return c;
	}

	/// <summary>An Animation holding a blank clip, one second long, for each name.</summary>
	public static Animation Anim(GameObject g, params string[] clips)
	{
		Animation a = g.GetComponent<Animation>() ?? g.AddComponent<Animation>();
		foreach (string name in clips)
		{
			AnimationClip clip = new AnimationClip();
			clip.name = name;
			a.AddClip(clip, name);
		}
		return a;
	}
}
