// Stand-in for the Unity engine: the game clock, advanced a fixed step each frame.
namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The length of one frame of the host's loop.</summary>
		public const float frameStep = 1f / 60f;

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1f;
		/// <summary>Seconds since the start that timeScale does not stop (sounds run on it).</summary>
		internal static float realtime;

		internal static void Reset()
		{
			time = 0;
			deltaTime = 0;
			realtime = 0;
			timeScale = 1f;
		}

		internal static void Advance()
		{
			deltaTime = frameStep * timeScale;
			time += deltaTime;
			realtime += frameStep;
		}
	}
}
