// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	// MonoBehaviour.Invoke and InvokeRepeating: the method is called by name once its scaled time has come
	internal static class InvokeScheduler
	{
		sealed class Entry
		{
			public MonoBehaviour Owner;
			public string Method;
			public float Due;
			public float Rate;
			public bool Repeating;
			public bool Cancelled;
		}

		static readonly List<Entry> s_entries = new List<Entry>();

		internal static void Add(MonoBehaviour owner, string method, float delay, float rate, bool repeating)
		{
			if (repeating && rate <= 0f)
			{
				Debug.LogError("InvokeRepeating: the repeat rate must be above 0");
				return;
			}
			s_entries.Add(new Entry { Owner = owner, Method = method, Due = Time.time + delay, Rate = rate, Repeating = repeating });
		}

		internal static void Cancel(MonoBehaviour owner, string method)
		{
			foreach (Entry e in s_entries)
				if (ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method)) e.Cancelled = true;
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			foreach (Entry e in s_entries)
				if (!e.Cancelled && ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method)) return true;
			return false;
		}

		internal static void RunPass()
		{
			foreach (Entry e in s_entries.ToArray())
			{
				if (e.Cancelled) continue;
				if (e.Owner._destroyed)
				{
					e.Cancelled = true;
					continue;
				}
				if (Time.time < e.Due) continue;
				if (e.Repeating) e.Due += e.Rate;
				else e.Cancelled = true;
				if (UnityMessages.FindPlain(e.Owner.GetType(), e.Method) == null)
				{
					Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
					e.Cancelled = true;
					continue;
				}
				UnityMessages.Call(e.Owner, e.Method);
			}
			s_entries.RemoveAll(e => e.Cancelled);
		}

		internal static void Reset() { s_entries.Clear(); }
	}
}
