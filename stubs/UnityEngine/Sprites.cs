// Stand-in for the engine's Sprite and the sprite atlas (namespace UnityEngine.U2D): images are not loaded, only named.
using System;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
    }
}

namespace UnityEngine.U2D
{
    /// <summary>An atlas asset.</summary>
    public class SpriteAtlas : Object
    {
    }

    /// <summary>
    /// atlasRequested is raised by the engine when a sprite's late-binding atlas is needed; the listener hands the
    /// atlas back through the action.
    /// </summary>
    public static class SpriteAtlasManager
    {
        public static event Action<string, Action<SpriteAtlas>> atlasRequested;

        internal static void Clear()
        {
            atlasRequested = null;
        }
    }
}
