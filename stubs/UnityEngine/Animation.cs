// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	// No clips are shipped: every animation is empty, so Play ends at once
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> _states = new Dictionary<string, AnimationState>();

		public bool playAutomatically = true;

		// The state of that name (an empty one is made on first use)
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!_states.TryGetValue(name, out state)) _states[name] = state = new AnimationState(name);
				return state;
			}
		}

		public bool isPlaying { get { return false; } }
		public bool IsPlaying(string name) { return false; }
		public bool Play() { return true; }
		public bool Play(string animation) { return true; }
		public void Stop() { }
		public void Stop(string name) { }
	}

	public sealed class AnimationState
	{
		internal AnimationState(string name) { this.name = name; }

		public string name { get; set; }
		public float time { get; set; }
		public float length { get { return 0f; } }
		public float speed { get; set; } = 1f;
		public bool enabled { get; set; }
	}
}
