// Stand-in for the Unity engine (UnityEngine): Debug, which writes the log to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>Called with (message, stack trace, type) for every log line, like Application.RegisterLogCallback.</summary>
        public static event Action<string, string, LogType> logged;

        static void Write(LogType type, object message, string stack)
        {
            string text = message == null ? "Null" : message.ToString();
            if (type == LogType.Log)
                Console.Out.WriteLine(text);
            else
                Console.Error.WriteLine(type + ": " + text);
            // Only LogException passes a stack trace here; every other call hands the handlers an
            // empty one.
            Action<string, string, LogType> handler = logged;
            if (handler != null)
                handler(text, stack ?? "", type);
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); Console.Error.WriteLine(exception.StackTrace); }

    }

    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4
    }
}
