// Stand-in for the engine's Debug, its logger (filter and settable log handler) and LogType. Every message the
// filter lets through goes to the handler (by default: the standard error stream) and raises
// Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);

        void LogException(Exception exception, Object context);
    }

    public interface ILogger : ILogHandler
    {
        ILogHandler logHandler { get; set; }

        /// <summary>Messages of this type and more severe pass (Error, Assert, Warning, Log); exceptions always do.</summary>
        LogType filterLogType { get; set; }
    }

    public static class Debug
    {
        private static readonly Logger logger = new Logger();

        public static ILogger unityLogger => logger;

#if DEBUG
        public static bool isDebugBuild => true;
#else
        public static bool isDebugBuild => false;
#endif

        public static void Log(object message)
        {
            logger.LogFormat(LogType.Log, null, "{0}", message);
        }

        public static void LogWarning(object message)
        {
            logger.LogFormat(LogType.Warning, null, "{0}", message);
        }

        public static void LogWarning(object message, Object context)
        {
            logger.LogFormat(LogType.Warning, context, "{0}", message);
        }

        public static void LogError(object message)
        {
            logger.LogFormat(LogType.Error, null, "{0}", message);
        }

        public static void LogError(object message, Object context)
        {
            logger.LogFormat(LogType.Error, context, "{0}", message);
        }

        public static void LogException(Exception exception)
        {
            logger.LogException(exception, null);
        }

        internal static void Clear()
        {
            logger.logHandler = new ConsoleLogHandler();
            logger.filterLogType = LogType.Log;
        }

        private sealed class Logger : ILogger
        {
            public ILogHandler logHandler { get; set; } = new ConsoleLogHandler();

            public LogType filterLogType { get; set; } = LogType.Log;

            public void LogFormat(LogType logType, Object context, string format, params object[] args)
            {
                if (logType == LogType.Exception || logType <= filterLogType)
                {
                    logHandler.LogFormat(logType, context, format, args);
                    Application.Report(string.Format(format, args), Environment.StackTrace, logType);
                }
            }

            public void LogException(Exception exception, Object context)
            {
                logHandler.LogException(exception, context);
                Application.Report(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty, LogType.Exception);
            }
        }

        /// <summary>The default handler: writes to the standard error stream.</summary>
        private sealed class ConsoleLogHandler : ILogHandler
        {
            public void LogFormat(LogType logType, Object context, string format, params object[] args)
            {
                string text = string.Format(format, args);
                Console.Error.WriteLine(logType == LogType.Log ? text : logType + ": " + text);
            }

            public void LogException(Exception exception, Object context)
            {
                Console.Error.WriteLine(exception);
            }
        }
    }
}
