// Stand-in for the engine's Sprite and the sprite atlas (namespace UnityEngine.U2D): images are not loaded, only named.
using System;
using UnityEngine;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
    }
}

namespace UnityEngine.U2D
{
    /// <summary>An atlas asset holding its packed sprites.</summary>
    public class SpriteAtlas : Object
    {
        [SerializeField] private Sprite[] m_PackedSprites = new Sprite[0];

        /// <summary>The first packed sprite of that name, or null.</summary>
        public Sprite GetSprite(string name)
        {
            return Array.Find(m_PackedSprites, s => s != null && s.name == name);
        }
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
