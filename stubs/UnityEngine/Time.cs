// Stand-in for the engine's Time: the clocks advanced by EngineHost.Frame (scaled by timeScale, and unscaled).
namespace UnityEngine
{
    /// <summary>
    /// Advance adds the full delta, uncapped, unlike Unity, where maximumDeltaTime limits
    /// deltaTime.
    /// </summary>
    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float unscaledTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float timeScale { get; set; } = 1f;

        public static int frameCount { get; private set; }

        internal static void Advance(float delta)
        {
            frameCount++;
            unscaledDeltaTime = delta;
            unscaledTime += delta;
            deltaTime = delta * timeScale;
            time += deltaTime;
        }

        internal static void Clear()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }
}
