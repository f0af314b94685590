// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// One call that reached the stand-in activity
	public sealed class AndroidCall
	{
		public readonly string Target;
		public readonly string Method;
		public readonly object[] Args;

		internal AndroidCall(string target, string method, object[] args)
		{
			Target = target;
			Method = method;
			Args = args ?? new object[0];
		}

		public override string ToString() { return Method + "(" + string.Join(", ", Args.Select(a => a == null ? "null" : a.ToString())) + ")"; }
	}

	// Stand-in of the phone's Android activity, the host program that the game's Java calls reach
	// (UnityPlayer.currentActivity). Each call is logged and kept in Calls. Getters answer from this
	// machine; a call that does something on the phone (billing, banners, mail, ...) only logs:
	// billing never succeeds here.
	public static class AndroidActivity
	{
		const string Activity = "activity";

		static readonly List<AndroidCall> s_calls = new List<AndroidCall>();
		static readonly Dictionary<string, object> s_answers = new Dictionary<string, object>();

		// Every call made, in order
		public static IReadOnlyList<AndroidCall> Calls { get { return s_calls; } }

		// Answers to use instead of the defaults, by method name (tests)
		public static IDictionary<string, object> Answers { get { return s_answers; } }

		// The object named in setUnityListerner, to which the activity sends its callbacks
		public static string ListenerName { get; private set; }

		// The Java side's UnitySendMessage: a callback into the game
		public static void UnitySendMessage(string objectName, string methodName, string message)
		{
			Debug.Log("AndroidActivity -> " + objectName + "." + methodName + "(" + message + ")");
			GameObject target = GameObject.Find(objectName);
			if (target == null)
			{
				Debug.LogWarning("AndroidActivity: no object '" + objectName + "' for " + methodName);
				return;
			}
			target.SendMessage(methodName, message);
		}

		internal static object GetStatic(string className, string field, Type type)
		{
			if (className == "com.unity3d.player.UnityPlayer" && field == "currentActivity")
				return new AndroidJavaObject(Activity, true);
			Debug.Log("AndroidActivity: static " + className + "." + field);
			return Default(type);
		}

		internal static object Invoke(string target, string method, object[] args, Type returnType)
		{
			AndroidCall call = new AndroidCall(target, method, args);
			s_calls.Add(call);
			Debug.Log("AndroidActivity." + (target == Activity ? "" : target + ".") + call);

			object answer;
			if (s_answers.TryGetValue(method, out answer)) return Convert(answer, returnType);
			if (target != Activity) return Default(returnType);

			switch (method)
			{
				case "setUnityListerner":
					ListenerName = call.Args.Length > 0 ? call.Args[0] as string : null;
					break;
				case "getUUID":
				case "getUDID":
					return SystemInfo.deviceUniqueIdentifier;
				case "getLanguage":
					return Environment.GetEnvironmentVariable("GAME_LANGUAGE") ?? "en";
				case "getModelName":
					return "stand-in";
				case "GetAppVersion":
					return Environment.GetEnvironmentVariable("GAME_APP_VERSION") ?? "1.0.0";
				case "getPhoneNumber":
				case "getRegId":
				case "getRalratiaLiveID":
				case "getRalratiaLivePW":
				case "GetItemDetail":
					return string.Empty;
				case "getSystemService":
					return new AndroidJavaObject(call.Args.Length > 0 ? call.Args[0] as string : "service", true);
			}
			return Default(returnType);
		}

		static object Convert(object answer, Type type)
		{
			if (type == typeof(void) || answer == null || type.IsInstanceOfType(answer)) return answer;
			return System.Convert.ChangeType(answer, type);
		}

		static object Default(Type type)
		{
			return type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
		}

		internal static void Reset()
		{
			s_calls.Clear();
			s_answers.Clear();
			ListenerName = null;
		}
	}
}
