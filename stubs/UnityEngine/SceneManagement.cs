// Stand-in for the engine's scene management (Scene, SceneManager, LoadSceneMode) and AsyncOperation. There are
// no scene files: a scene's objects are made by the builder registered with EngineHost.RegisterScene (none: an
// empty scene). Loads and unloads are queued and done in the frame's scene phase (EngineHost.Frame).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        private readonly Action perform;

        internal AsyncOperation(Action perform)
        {
            this.perform = perform;
        }

        public bool isDone { get; private set; }

        /// <summary>0 while queued, 1 when done.</summary>
        public float progress { get; private set; }

        internal void Run()
        {
            perform();
            isDone = true;
            progress = 1f;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    /// <summary>A handle on a loaded scene; the default one is invalid and has a null name.</summary>
    public struct Scene
    {
        internal readonly SceneData data;

        internal Scene(SceneData data)
        {
            this.data = data;
        }

        public string name => data?.name;

        public int buildIndex => data?.buildIndex ?? -1;

        public bool isLoaded => data != null && data.loaded;

        public GameObject[] GetRootGameObjects()
        {
            return data == null ? new GameObject[0] : data.roots.ConvertAll(t => t.gameObject).ToArray();
        }
    }

    internal sealed class SceneData
    {
        internal readonly string name;
        internal readonly int buildIndex;
        internal readonly List<Transform> roots = new List<Transform>();
        internal bool loaded = true;

        internal SceneData(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }
    }

    public static class SceneManager
    {
        private static readonly List<SceneData> scenes = new List<SceneData>();
        private static readonly List<KeyValuePair<string, Action>> builders = new List<KeyValuePair<string, Action>>();
        private static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        private static SceneData active;
        /// <summary>The scene whose builder is running: it receives the objects made.</summary>
        internal static SceneData building;
        private static SceneData persistent;

        public static int sceneCount => scenes.Count;

        public static Scene GetActiveScene()
        {
            return new Scene(active);
        }

        public static Scene GetSceneAt(int index)
        {
            return new Scene(scenes[index]);
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded)
            {
                return false;
            }
            active = scene.data;
            return true;
        }

        /// <summary>Done in the next frame's scene phase, as the engine does.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            LoadSceneAsync(sceneName, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            return Queue(() => Load(sceneName, mode));
        }

        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex)
        {
            SceneData scene = scenes.Find(s => s.buildIndex == sceneBuildIndex);
            if (scene == null)
            {
                throw new ArgumentException("Scene to unload is invalid");
            }
            return Queue(() => Unload(scene));
        }

        internal static void Register(string name, Action build)
        {
            builders.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>Where a new GameObject goes: none for a prefab, else the scene being built, else the active one.</summary>
        internal static SceneData TargetScene()
        {
            if (EngineHost.InPrefab)
            {
                return null;
            }
            if (building != null)
            {
                return building;
            }
            if (active == null)
            {
                scenes.Add(new SceneData(string.Empty, -1));
                active = scenes[scenes.Count - 1];
            }
            return active;
        }

        /// <summary>The scene phase of a frame: the operations queued before it, in order.</summary>
        internal static void RunOperations()
        {
            foreach (AsyncOperation op in operations.ToArray())
            {
                op.Run();
                Object.RemoveRef(operations, op);
            }
        }

        /// <summary>The scene of the objects kept through loads; not counted in sceneCount.</summary>
        internal static SceneData Persistent => persistent ?? (persistent = new SceneData("DontDestroyOnLoad", -1));

        /// <summary>The root objects of the loaded scenes, then of the DontDestroyOnLoad one.</summary>
        internal static IEnumerable<Transform> Roots()
        {
            var roots = new List<Transform>();
            foreach (SceneData scene in scenes)
            {
                roots.AddRange(scene.roots);
            }
            roots.AddRange(Persistent.roots);
            return roots;
        }

        /// <summary>Forgets every scene.</summary>
        internal static void Clear()
        {
            // As when play ends: every object is destroyed with its OnDisable and OnDestroy, so that what it
            // subscribed to elsewhere is let go.
            foreach (Transform root in new List<Transform>(Roots()))
            {
                Object.DestroyNow(root.gameObject);
            }
            scenes.Clear();
            builders.Clear();
            operations.Clear();
            active = building = persistent = null;
        }

        private static AsyncOperation Queue(Action perform)
        {
            var op = new AsyncOperation(perform);
            operations.Add(op);
            return op;
        }

        private static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData old in scenes.ToArray())
                {
                    Unload(old);
                }
            }
            int index = builders.FindIndex(b => b.Key == name);
            var scene = new SceneData(name, index);
            scenes.Add(scene);
            if (active == null)
            {
                active = scene;
            }
            if (index >= 0)
            {
                EngineHost.LoadObjects(builders[index].Value, scene);
            }
        }

        private static void Unload(SceneData scene)
        {
            if (!scene.loaded)
            {
                return;
            }
            foreach (Transform root in scene.roots.ToArray())
            {
                Object.DestroyNow(root.gameObject);
            }
            Object.RemoveRef(scenes, scene);
            scene.loaded = false;
            if (ReferenceEquals(active, scene))
            {
                active = scenes.Count > 0 ? scenes[0] : null;
            }
        }
    }
}
