using UnityEngine;

namespace Cent.Tests.Common
{
    /// <summary>Builds the objects that a scene or a prefab holds.</summary>
    internal static class Build
    {
        public static T Child<T>(Component parent, string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go.AddComponent<T>();
        }
    }
}
