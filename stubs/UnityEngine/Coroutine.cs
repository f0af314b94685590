// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	// A running coroutine. The first step runs in StartCoroutine; later steps run after Update each
	// frame, once what it yielded is over: null (the next frame), WaitForSeconds, a Coroutine or a
	// nested IEnumerator (until it ends), a WWW (until isDone).
	public sealed class Coroutine : YieldInstruction
	{
		static readonly List<Coroutine> s_running = new List<Coroutine>();

		internal readonly MonoBehaviour _owner;
		internal readonly IEnumerator _routine;
		internal readonly string _methodName;
		internal bool _finished;
		int _lastStepFrame = -1;
		float _resumeAt;
		object _waitFor;

		Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			_owner = owner;
			_routine = routine;
			_methodName = methodName;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine(owner, routine, methodName);
			s_running.Add(c);
			c.Step();
			return c;
		}

		// Stops the owner's coroutines that match (all of them when match is null)
		internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_running)
				if (!c._finished && ReferenceEquals(c._owner, owner) && (match == null || match(c))) c._finished = true;
		}

		void Step()
		{
			if (_finished) return;
			_lastStepFrame = Time.frameCount;
			_waitFor = null;
			_resumeAt = 0f;
			bool more;
			try
			{
				more = _routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (_finished) return;
			if (!more)
			{
				Finish();
				return;
			}
			object current = _routine.Current;
			if (current is WaitForSeconds) _resumeAt = Time.time + ((WaitForSeconds)current).m_Seconds;
			else if (current is Coroutine) _waitFor = current;
			else if (current is IEnumerator) _waitFor = Start(_owner, (IEnumerator)current, null);
			else if (current is WWW) _waitFor = current;
		}

		// Ends the coroutine and resumes at once those that waited for it
		void Finish()
		{
			_finished = true;
			foreach (Coroutine c in s_running.ToArray())
				if (!c._finished && ReferenceEquals(c._waitFor, this)) c.Step();
		}

		bool Ready()
		{
			if (_lastStepFrame >= Time.frameCount) return false;
			Coroutine child = _waitFor as Coroutine;
			if (child != null && !child._finished) return false;
			WWW www = _waitFor as WWW;
			if (www != null && !www.isDone) return false;
			return Time.time >= _resumeAt;
		}

		// One frame's pass over the running coroutines
		internal static void RunPass()
		{
			foreach (Coroutine c in s_running.ToArray())
			{
				if (c._finished) continue;
				if (c._owner._destroyed || !c._owner._gameObject.IsLive)
				{
					c._finished = true;
					continue;
				}
				if (c.Ready()) c.Step();
			}
			s_running.RemoveAll(c => c._finished);
		}

		internal static void Reset() { s_running.Clear(); }
	}
}
