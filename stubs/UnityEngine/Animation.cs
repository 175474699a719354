// Stand-in for the Unity engine: animation. Nothing moves; each state keeps its time, speed, layer and
// wrap mode, and a clip's events are sent as messages when the playing state passes their time.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public sealed class AnimationClip : Object
	{
		public float length = 1f;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public sealed class AnimationState
	{
		internal AnimationClip clip;
		public bool enabled;
		public float time;
		public float speed = 1f;
		public int layer;
		public WrapMode wrapMode;
		internal readonly List<Transform> mixingTransforms = new List<Transform>();

		public float length { get { return clip.length; } }

		public void AddMixingTransform(Transform mix) { mixingTransforms.Add(mix); }

		internal AnimationState Copy()
		{
			AnimationState s = (AnimationState)MemberwiseClone();
			return s;
		}
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState s = new AnimationState();
			s.clip = clip;
			states[newName] = s;
		}

		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }

		/// <summary>Starts the state (from the start unless it is already playing) and stops the others of its layer, or all.</summary>
		public bool Play(string name, PlayMode mode)
		{
			AnimationState s = this[name];
			if (s == null) return false;
			foreach (AnimationState o in states.Values)
			{
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0; }
			}
			if (!s.enabled) s.time = 0;
			s.enabled = true;
			return true;
		}

		/// <summary>
		/// The fade length is ignored in this stub, so the named state starts at once and the
		/// others in its layer stop at once. Unity instead fades the weights over fadeLength.
		/// </summary>
		public void CrossFade(string name, float fadeLength) { Play(name, PlayMode.StopSameLayer); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }

		/// <summary>
		/// This stub ignores the fade length and the weight. A weight above zero enables the state
		/// and zero disables it at once, while Unity fades the state's weight toward targetWeight
		/// over fadeLength.
		/// </summary>
		public void Blend(string name, float targetWeight, float fadeLength)
		{
			AnimationState s = this[name];
			if (s == null) return;
			if (!s.enabled) s.time = 0;
			s.enabled = targetWeight > 0;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; }
		}

		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null) { s.enabled = false; s.time = 0; }
		}

		internal override void OnCloned()
		{
			Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> p in states) copy[p.Key] = p.Value.Copy();
			states = copy;
		}

		/// <summary>Moves each playing state on, sends the events it passes and ends or wraps it at the clip's end.</summary>
		internal void Advance(float dt)
		{
			if (!enabled) return;
			foreach (AnimationState s in new List<AnimationState>(states.Values))
			{
				if (!s.enabled || s.clip.length <= 0) continue;
				float from = s.time;
				s.time += dt * s.speed;
				float len = s.clip.length;
				foreach (AnimationEvent e in s.clip.events)
				{
					bool passed = s.speed >= 0 ? (from < e.time && s.time >= e.time) || (s.time > len && from < e.time + len && s.time >= e.time + len && s.wrapMode == WrapMode.Loop)
						: (from > e.time && s.time <= e.time);
					if (passed && !destroyed) Engine.SendMessage(gameObject, e.functionName, e);
				}
				if (s.time >= len || s.time < 0)
				{
					// PingPong wraps to the start here, like Loop, whereas Unity plays a PingPong
					// state back and forth.
					if (s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.PingPong) s.time = ((s.time % len) + len) % len;
					else if (s.wrapMode == WrapMode.ClampForever) s.time = s.time < 0 ? 0 : len;
					else { s.enabled = false; s.time = 0; }
				}
			}
		}
	}
}
