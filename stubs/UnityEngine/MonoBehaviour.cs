// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	// The message methods (Awake, Start, Update, ...) are found by reflection, whatever their access.
	public class MonoBehaviour : Behaviour
	{
		// Frame loop state
		internal bool _awoken;
		internal bool _started;
		internal bool _enableNotified;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return StartCoroutineNamed(routine, null);
		}

		// Starts the IEnumerator method of that name (with at most one argument); StopCoroutine(name) stops it
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = UnityMessages.FindForMessage(GetType(), methodName, value);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 1 ? new object[] { value } : null);
			return StartCoroutineNamed(routine, methodName);
		}

		Coroutine StartCoroutineNamed(IEnumerator routine, string methodName)
		{
			if (routine == null)
			{
				Debug.LogError("Coroutine couldn't be started: the routine is null");
				return null;
			}
			if (_destroyed || _gameObject == null || !_gameObject.IsLive)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return Coroutine.Start(this, routine, methodName);
		}

		public void StopCoroutine(IEnumerator routine) { Coroutine.Stop(this, c => c._routine == routine); }
		public void StopCoroutine(Coroutine routine) { Coroutine.Stop(this, c => c == routine); }
		// Stops only the coroutines started by name, as in Unity
		public void StopCoroutine(string methodName) { Coroutine.Stop(this, c => c._methodName == methodName); }
		public void StopAllCoroutines() { Coroutine.Stop(this, null); }

		// Scaled time; the method runs even if the behaviour is disabled
		public void Invoke(string methodName, float time) { InvokeScheduler.Add(this, methodName, time, 0f, false); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { InvokeScheduler.Add(this, methodName, time, repeatRate, true); }
		public void CancelInvoke() { InvokeScheduler.Cancel(this, null); }
		public void CancelInvoke(string methodName) { InvokeScheduler.Cancel(this, methodName); }
		public bool IsInvoking() { return InvokeScheduler.IsInvoking(this, null); }
		public bool IsInvoking(string methodName) { return InvokeScheduler.IsInvoking(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}
}
