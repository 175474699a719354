// Stand-in for the Unity engine: the keyboard and mouse. The host sets what is held; the engine works out
// which keys went down or up this frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> current = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> previous = new HashSet<KeyCode>();

		public static Vector3 mousePosition;

		/// <summary>The host presses (true) or releases (false) a key or a mouse button (Mouse0..).</summary>
		public static void SetKey(KeyCode key, bool down)
		{
			if (down) held.Add(key);
			else held.Remove(key);
		}

		internal static void Reset()
		{
			held.Clear();
			current.Clear();
			previous.Clear();
			mousePosition = Vector3.zero;
		}

		internal static void NextFrame()
		{
			previous.Clear();
			previous.UnionWith(current);
			current.Clear();
			current.UnionWith(held);
		}

		public static bool GetKey(KeyCode key) { return current.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return current.Contains(key) && !previous.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !current.Contains(key) && previous.Contains(key); }

		public static bool anyKeyDown
		{
			get
			{
				foreach (KeyCode k in current)
				{
					if (!previous.Contains(k)) return true;
				}
				return false;
			}
		}

		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
	}
}
