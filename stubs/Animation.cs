// Stand-in for the engine's Animation: one state per clip name, advanced by the frame loop.
// No pose is computed; a state only keeps its time, weight and enabled flag.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Loop = 2, PingPong = 4 }
	public enum AnimationBlendMode { Blend, Additive }

	public class AnimationState
	{
		public string name;
		public int layer;
		public float speed = 1;
		public WrapMode wrapMode;
		public AnimationBlendMode blendMode;
		public bool enabled;
		public float weight;
		public float time;
		public float length = 1;

		public float normalizedTime { get { return time / length; } set { time = value * length; } }
		public void AddMixingTransform(Transform mix) { }
		internal AnimationState Clone() { return (AnimationState)MemberwiseClone(); }
	}

	public class Animation : Behaviour
	{
		private List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

		// Host side: the scene gives the object its clips.
		public AnimationState AddClip(string name, float length = 1)
		{
			AnimationState state = new AnimationState { name = name, length = length };
			states.Add(state);
			return state;
		}

		public void Play() { if (states.Count > 0) Play(states[0].name); }

		// Enables the state at full weight and stops the other states of its layer.
		public void Play(string name)
		{
			AnimationState state = this[name];
			foreach (AnimationState other in states)
				if (other != state && other.layer == state.layer) { other.enabled = false; other.time = 0; }
			state.enabled = true;
			state.weight = 1;
		}

		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }

		public void Stop(string name)
		{
			AnimationState state = this[name];
			state.enabled = false;
			state.time = 0;
		}

		// Loop wraps, PingPong keeps counting past the end, the default wrap stops and rewinds.
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states)
			{
				if (!s.enabled) continue;
				s.time += deltaTime * s.speed;
				if (s.time < s.length) continue;
				if (s.wrapMode == WrapMode.Loop) s.time %= s.length;
				else if (s.wrapMode != WrapMode.PingPong) { s.enabled = false; s.time = 0; }
			}
		}

		internal override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.states = states.ConvertAll(s => s.Clone());
			return copy;
		}
	}
}
