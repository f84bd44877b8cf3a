// The engine's own part, done by the program or a test in place of the engine: a fresh world, objects loaded as
// a scene or an asset would be, serialized fields set, frames run, keys pressed. (Not an engine type.)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class EngineHost
    {
        private static int prefabDepth;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>What Input.mousePosition reports.</summary>
        public static Vector3 MousePosition { get; set; }

        internal static bool InPrefab => prefabDepth > 0;

        /// <summary>
        /// A fresh world: every object destroyed as when play ends (OnDisable, OnDestroy), then no scene, registered
        /// scene or pending work, time and frame 0,
        /// no key held, empty PlayerPrefs in a new empty persistentDataPath, the default log handler.
        /// </summary>
        public static void Reset()
        {
            SceneManager.Clear();
            Lifecycle.Clear();
            Coroutine.Clear();
            Object.ClearDestroys();
            Time.Clear();
            Input.Clear();
            Application.Clear();
            PlayerPrefs.Clear();
            Debug.Clear();
            QualitySettings.Clear();
            Random.InitState(Environment.TickCount);
            MousePosition = default;
            QuitRequested = false;
            prefabDepth = 0;
            OnReset();
        }

        /// <summary>Makes the folder, kept between runs, Application.persistentDataPath until the next Reset.</summary>
        public static void KeepDataIn(string folder)
        {
            Directory.CreateDirectory(folder);
            Application.dataPath = folder;
        }

        /// <summary>The rest of the stand-in's reset, for the other EngineHost files.</summary>
        static partial void OnReset();

        /// <summary>
        /// Runs build as a scene load would: the objects it makes go into the active scene (made if none) and do
        /// not wake until it ends, so their serialized fields can be set; then Awake and OnEnable run on the active
        /// ones in creation order, and Start at the next frame.
        /// </summary>
        public static void LoadObjects(Action build)
        {
            LoadObjects(build, null);
        }

        internal static void LoadObjects(Action build, SceneData scene)
        {
            SceneData outer = SceneManager.building;
            SceneManager.building = scene ?? outer;
            Lifecycle.deferDepth++;
            try
            {
                build();
            }
            finally
            {
                Lifecycle.deferDepth--;
                SceneManager.building = outer;
            }
            if (Lifecycle.deferDepth == 0)
            {
                Lifecycle.Flush();
            }
        }

        /// <summary>Sets a field (private ones too, up the class chain) as a scene or asset would; an IEnumerable
        /// becomes the field's array or List. Throws MissingFieldException if there is no such field.</summary>
        public static T Set<T>(T target, string field, object value)
        {
            FieldInfo info = null;
            for (Type t = target.GetType(); t != null && info == null; t = t.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                info = t.GetField(field, flags) ?? t.GetField("<" + field + ">k__BackingField", flags);
            }
            if (info == null)
            {
                throw new MissingFieldException(target.GetType().Name, field);
            }
            object boxed = target;
            info.SetValue(boxed, Convert(value, info.FieldType));
            return (T)boxed;
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type.IsPrimitive && value is IConvertible)
            {
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            Type element = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (element == null || !(value is IEnumerable items))
            {
                return value;
            }
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            foreach (object item in items)
            {
                list.Add(item);
            }
            if (!type.IsArray)
            {
                return list;
            }
            Array array = Array.CreateInstance(element, list.Count);
            list.CopyTo(array, 0);
            return array;
        }

        /// <summary>An asset as loaded from disk: made, filled by fill, then Awake and OnEnable.</summary>
        public static T Asset<T>(Action<T> fill = null) where T : ScriptableObject
        {
            var asset = (T)ScriptableObject.Create(typeof(T));
            asset.name = typeof(T).Name;
            fill?.Invoke(asset);
            Lifecycle.WakeAsset(asset);
            return asset;
        }

        /// <summary>A prefab asset: the objects build makes belong to no scene and never wake; Instantiate clones them.</summary>
        public static GameObject Prefab(Func<GameObject> build)
        {
            prefabDepth++;
            try
            {
                return build();
            }
            finally
            {
                prefabDepth--;
            }
        }

        /// <summary>The builder of a scene's objects, run inside LoadObjects when SceneManager loads it; the build
        /// index follows the registration order.</summary>
        public static void RegisterScene(string name, Action build)
        {
            SceneManager.Register(name, build);
        }

        /// <summary>Runs frames: time advances, then pending Starts, Update, coroutines, LateUpdate, scene loads and
        /// unloads, and the destroys.</summary>
        public static void Frame(int count = 1, float deltaTime = 1 / 60f)
        {
            for (int i = 0; i < count; i++)
            {
                Time.Advance(deltaTime);
                Input.BeginFrame();
                Lifecycle.RunStarts();
                Lifecycle.Run(Lifecycle.Update);
                Coroutine.RunAll();
                Lifecycle.Run(Lifecycle.LateUpdate);
                SceneManager.RunOperations();
                Object.RunDestroys();
                Input.EndFrame();
                Lifecycle.Compact();
            }
        }

        /// <summary>Runs frames until done is true (checked before each); false if maxFrames ran first.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames = 10000, float deltaTime = 1 / 60f)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done())
                {
                    return true;
                }
                Frame(1, deltaTime);
            }
            return done();
        }

        /// <summary>The live components of type T (class or interface) in the loaded scenes, active or not.</summary>
        public static IEnumerable<T> All<T>()
        {
            var found = new List<T>();
            foreach (Transform root in SceneManager.Roots())
            {
                root.gameObject.Gather(true, found);
            }
            return found;
        }

        /// <summary>The key is down during the next frame and held until Release.</summary>
        public static void Press(KeyCode key)
        {
            Input.Change(key, true);
        }

        /// <summary>The key is up during the next frame.</summary>
        public static void Release(KeyCode key)
        {
            Input.Change(key, false);
        }
    }
}
