// Stand-in for the engine's Screen and QualitySettings: plain values, nothing is displayed.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1920;

        public static int height => 1080;

        public static bool fullScreen { get; set; } = true;
    }

    public static class QualitySettings
    {
        /// <summary>0: no sync; 1: every vertical blank.</summary>
        public static int vSyncCount { get; set; } = 1;

        internal static void Clear()
        {
            vSyncCount = 1;
            Screen.fullScreen = true;
        }
    }
}
