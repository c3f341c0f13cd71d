// Stand-in for UnityEngine.Debug (Unity engine): log lines go to Host.Output (standard output by default).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        private static readonly object s_Lock = new object();

        /// <summary>
        /// Unity keeps a log type and stack trace with each entry; this stub writes only text,
        /// marking warnings and errors by a prefix.
        /// </summary>
        internal static void Write(string text)
        {
            lock (s_Lock)
            {
                Host.Output.WriteLine(text);
                Host.Output.Flush();
            }
        }

        public static void Log(object message)
        {
            Write(message == null ? "Null" : message.ToString());
        }

        public static void LogFormat(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }

        public static void LogWarning(object message)
        {
            Write("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Write("Error: " + message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            LogError(string.Format(format, args));
        }

        public static void LogException(Exception exception)
        {
            Write("Exception: " + exception);
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                Write("Assertion failed: " + message);
            }
        }
    }
}
