// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Reflection;

namespace UnityEngine
{
	// Each message goes to the log callbacks (Application) and, unless silenced, to Console.Error.
	public static class Debug
	{
		// Stand-in only: false silences the console copy of the log
		public static bool WriteToConsole = true;

		[ThreadStatic] static bool s_inCallback;

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }

		public static void LogException(Exception exception)
		{
			while (exception is TargetInvocationException && exception.InnerException != null)
				exception = exception.InnerException;
			Emit(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
		}
		public static void LogException(Exception exception, Object context) { LogException(exception); }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			string stack = type == LogType.Log ? string.Empty : Environment.StackTrace;
			Emit(type, text, stack);
		}

		static void Emit(LogType type, string condition, string stackTrace)
		{
			if (WriteToConsole)
			{
				string prefix = type == LogType.Log ? "" : type + ": ";
				Console.Error.WriteLine(prefix + condition + (type == LogType.Exception ? "\n" + stackTrace : ""));
			}
			// A log written from inside a callback does not call the callbacks again
			if (s_inCallback) return;
			s_inCallback = true;
			try
			{
				Application.DispatchLog(condition, stackTrace, type);
			}
			catch (Exception e)
			{
				if (WriteToConsole) Console.Error.WriteLine("Exception in log callback: " + e);
			}
			finally
			{
				s_inCallback = false;
			}
		}
	}
}
