// Stand-in for the Unity engine: the player loop that a real engine runs. It keeps the scene's objects,
// loads scenes through the builders the host registers (or places the host's objects into the running one),
// and runs each frame: Start, FixedUpdate, triggers, mouse messages, Update, coroutines, animation,
// LateUpdate, then the destroys and a pending level load.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builds the objects of the named scene; set by the host.</summary>
		public static Action<string> sceneBuilder;
		/// <summary>Every exception a script threw; the engine logs it and goes on, as Unity does.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		public static bool quitRequested;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<long> touching = new HashSet<long>();
		static string pendingLevel;
		static bool loading, placed;
		static GameObject hovered, lastHovered;

		internal static IEnumerable<GameObject> Objects() { return objects.ToArray(); }

		/// <summary>Clears every object, the clock and the input, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) g.destroyed = true;
			objects.Clear();
			scripts.Clear();
			pendingDestroys.Clear();
			touching.Clear();
			errors.Clear();
			pendingLevel = null;
			placed = false;
			hovered = lastHovered = null;
			quitRequested = false;
			Time.Reset();
			Input.Reset();
			Application.loadedLevelName = "";
		}

		/// <summary>Loads the scene at once: the current objects go and the builder makes the new ones.</summary>
		public static void LoadLevel(string name)
		{
			pendingLevel = null;
			foreach (GameObject g in objects.ToArray()) DestroyNow(g);
			touching.Clear();
			hovered = lastHovered = null;
			Application.loadedLevelName = name;
			loading = true;
			try
			{
				if (sceneBuilder != null) sceneBuilder(name);
			}
			finally
			{
				loading = false;
			}
			foreach (MonoBehaviour s in scripts.ToArray()) AwakeIfReady(s);
		}

		/// <summary>
		/// Builds objects into the running scene as a scene load would: their Awakes wait for the next frame, so that
		/// objects placed together find each other.
		/// </summary>
		public static void Place(Action build)
		{
			loading = true;
			try
			{
				build();
			}
			finally
			{
				loading = false;
			}
			placed = true;
		}

		internal static void RequestLevel(string name) { pendingLevel = name; }

		/// <summary>Points the mouse at an object (null: at nothing).</summary>
		public static void Hover(GameObject g) { hovered = g; }

		internal static void Created(GameObject g)
		{
			objects.Add(g);
			foreach (Transform c in g.transform.children) Created(c.gameObject);
			foreach (Component c in g.components)
			{
				if (c is MonoBehaviour) ComponentAdded(c);
			}
		}

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour s = c as MonoBehaviour;
			if (s == null) return;
			scripts.Add(s);
			if (!loading) AwakeIfReady(s);
		}

		static void AwakeIfReady(MonoBehaviour s)
		{
			if (s.lifecycle.awoken || s.destroyed || !s.gameObject.activeInHierarchy) return;
			s.lifecycle.awoken = true;
			Call(s, "Awake", null);
		}

		internal static void Activated(GameObject g)
		{
			if (loading) return;
			foreach (MonoBehaviour s in g.GetComponentsInChildren<MonoBehaviour>()) AwakeIfReady(s);
		}

		internal static void Deactivated(GameObject g)
		{
			foreach (MonoBehaviour s in scripts)
			{
				if (s.transform.IsChildOf(g.transform)) s.lifecycle.coroutines.Clear();
			}
		}

		internal static void ScheduleDestroy(Object o, float when)
		{
			pendingDestroys.Add(new KeyValuePair<Object, float>(o, when));
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour) scripts.Remove((MonoBehaviour)c);
				return;
			}
			foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
			g.destroyed = true;
			foreach (Component c in g.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour) scripts.Remove((MonoBehaviour)c);
			}
			g.transform.SetParentRaw(null);
			objects.Remove(g);
		}

		/// <summary>Calls a message on a script; an exception is logged and the frame goes on.</summary>
		internal static void Call(MonoBehaviour s, string message, object arg)
		{
			try
			{
				s.Send(message, arg);
			}
			catch (Exception e)
			{
				errors.Add(e);
				Console.Error.WriteLine(e.GetType().Name + " in " + s.GetType().Name + "." + message + ": " + e.Message);
				Console.Error.WriteLine(e.StackTrace);
			}
		}

		/// <summary>Sends a message to every script on the object, as the engine's messages do.</summary>
		internal static void SendMessage(GameObject g, string message, object arg)
		{
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour s = c as MonoBehaviour;
				if (s != null && !s.destroyed) Call(s, message, arg);
			}
		}

		static bool Live(MonoBehaviour s) { return !s.destroyed && s.enabled && s.gameObject.activeInHierarchy; }

		/// <summary>Runs one frame of the player loop.</summary>
		public static void Frame()
		{
			Time.Advance();
			Input.NextFrame();
			if (placed)
			{
				placed = false;
				foreach (MonoBehaviour s in scripts.ToArray()) AwakeIfReady(s);
			}
			MonoBehaviour[] now = scripts.ToArray();
			foreach (MonoBehaviour s in now)
			{
				if (Live(s) && s.lifecycle.awoken && !s.lifecycle.started)
				{
					s.lifecycle.started = true;
					Call(s, "Start", null);
				}
			}
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour s in now)
				{
					if (Live(s) && s.lifecycle.started) Call(s, "FixedUpdate", null);
				}
			}
			Triggers();
			Mouse();
			foreach (MonoBehaviour s in now)
			{
				if (Live(s) && s.lifecycle.started) Call(s, "Update", null);
			}
			foreach (MonoBehaviour s in scripts.ToArray())
			{
				if (!s.destroyed)
				{
					try { s.ResumeCoroutines(); }
					catch (Exception e) { errors.Add(e); Console.Error.WriteLine(e.GetType().Name + " in a coroutine of " + s.GetType().Name + ": " + e.Message); Console.Error.WriteLine(e.StackTrace); }
				}
			}
			foreach (GameObject g in objects.ToArray())
			{
				Animation a = g.GetComponent<Animation>();
				if (a != null && g.activeInHierarchy) a.Advance(Time.deltaTime);
			}
			foreach (MonoBehaviour s in now)
			{
				if (Live(s) && s.lifecycle.started) Call(s, "LateUpdate", null);
			}
			foreach (KeyValuePair<Object, float> d in pendingDestroys.ToArray())
			{
				if (d.Value <= Time.time)
				{
					pendingDestroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
			if (pendingLevel != null) LoadLevel(pendingLevel);
		}

		static long Key(Collider a, Collider b) { return ((long)a.id << 32) | (uint)b.id; }

		/// <summary>Whether the collider is on the object or under it with no CharacterController (a body of its own, such as a rider) between.</summary>
		static bool Within(Collider c, Transform ancestor)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
			{
				if (t == ancestor) return true;
				if (t.GetComponent<CharacterController>() != null) return false;
			}
			return false;
		}

		/// <summary>Each pair of overlapping colliders, one of them a trigger, gets OnTriggerEnter, Stay and Exit.</summary>
		static void Triggers()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject g in objects)
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components)
				{
					Collider col = c as Collider;
					if (col != null && col.enabled && !col.destroyed) all.Add(col);
				}
			}
			HashSet<long> nowTouching = new HashSet<long>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (!a.isTrigger && !b.isTrigger) continue;
					if (Within(a, b.transform) || Within(b, a.transform)) continue;
					if (!a.bounds.Intersects(b.bounds)) continue;
					long key = Key(a, b);
					nowTouching.Add(key);
					string message = touching.Contains(key) ? "OnTriggerStay" : "OnTriggerEnter";
					if (!a.destroyed && !b.destroyed) SendMessage(a.gameObject, message, b);
					if (!a.destroyed && !b.destroyed) SendMessage(b.gameObject, message, a);
				}
			}
			foreach (long key in touching)
			{
				if (nowTouching.Contains(key)) continue;
				Collider a = Collider.ById((int)(key >> 32)), b = Collider.ById((int)(key & 0xffffffff));
				if (a == null || b == null) continue;
				SendMessage(a.gameObject, "OnTriggerExit", b);
				SendMessage(b.gameObject, "OnTriggerExit", a);
			}
			touching.Clear();
			touching.UnionWith(nowTouching);
		}

		static void Mouse()
		{
			if (hovered != null && hovered.destroyed) hovered = null;
			if (lastHovered != null && lastHovered != hovered && !lastHovered.destroyed) SendMessage(lastHovered, "OnMouseExit", null);
			if (hovered != null)
			{
				if (lastHovered != hovered) SendMessage(hovered, "OnMouseEnter", null);
				SendMessage(hovered, "OnMouseOver", null);
			}
			lastHovered = hovered;
		}
	}
}
