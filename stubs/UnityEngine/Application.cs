// Stand-in for the engine's Application: a writable data folder, the version, the quit request and the log event.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        internal static string dataPath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static event Action quitting;

        /// <summary>The folder EngineHost.KeepDataIn names, else a fresh empty temporary folder for each EngineHost.Reset.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    dataPath = Path.Combine(Path.GetTempPath(), "engine-data-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(dataPath);
                }
                return dataPath;
            }
        }

        /// <summary>The version of the program that runs the game.</summary>
        public static string version => (Assembly.GetEntryAssembly() ?? typeof(Application).Assembly).GetName().Version.ToString(3);

        public static bool isPlaying => true;

        public static bool isFocused => true;

        /// <summary>Raises quitting once and marks EngineHost.QuitRequested; the program ends the run.</summary>
        public static void Quit()
        {
            if (!EngineHost.QuitRequested)
            {
                EngineHost.QuitRequested = true;
                quitting?.Invoke();
            }
        }

        internal static void Report(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        internal static void Clear()
        {
            dataPath = null;
            logMessageReceived = null;
            quitting = null;
        }
    }
}
