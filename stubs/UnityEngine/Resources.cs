// Stand-in for the engine's Resources and TextAsset: the members MoonSharp's default script loader looks up when engine
// types are loaded. This build ships no Resources folders, so nothing is found under any path.
using System;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The assets of the type in the Resources folders under the path.</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            return Array.Empty<Object>();
        }
    }

    public class TextAsset : Object
    {
        public string text { get; }
    }
}
