// Stand-in for the engine's ScriptableObject: an asset holding data, woken (Awake, OnEnable) when created.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Creates assets by reflection, even through private constructors, then wakes them.
    /// </summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject asset = Create(type);
            Lifecycle.WakeAsset(asset);
            return asset;
        }

        internal static ScriptableObject Create(Type type)
        {
            var asset = (ScriptableObject)Activator.CreateInstance(type, true);
            asset.name = string.Empty;
            InitCollections(asset);
            return asset;
        }
    }
}
