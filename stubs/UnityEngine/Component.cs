// Stand-in for the engine's Component, Behaviour and MonoBehaviour, and the message lifecycle the engine runs
// on them by reflection (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, private ones too).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        /// <summary>Made inside EngineHost.LoadObjects: waits for its end to wake.</summary>
        internal bool sleeping;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        internal virtual bool EnabledSelf => true;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }

    public class Behaviour : Component
    {
        [SerializeField]
        private bool m_Enabled = true;

        public bool enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    Lifecycle.Refresh(this);
                }
            }
        }

        /// <summary>True from OnEnable to OnDisable.</summary>
        public bool isActiveAndEnabled => live;

        internal override bool EnabledSelf => m_Enabled;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once up to its first yield; null (with an error) on an inactive object.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new ArgumentNullException(nameof(routine));
            }
            if (!gameObject.activeInHierarchy || destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine?.Stop();
        }

        public void StopAllCoroutines()
        {
            Coroutine.StopAll(this);
        }
    }

    /// <summary>
    /// The engine's part in the life of components and assets. Waking is state-driven: Refresh brings a
    /// component in line with its object's active state and its own enabled flag.
    /// </summary>
    internal static class Lifecycle
    {
        internal const int Awake = 0, OnEnable = 1, Start = 2, Update = 3, LateUpdate = 4, OnDisable = 5, OnDestroy = 6;
        private static readonly string[] messageNames = { "Awake", "OnEnable", "Start", "Update", "LateUpdate", "OnDisable", "OnDestroy" };
        private static readonly Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();

        /// <summary>Components enabled at least once, in that order: the ones Update and LateUpdate reach.</summary>
        private static readonly List<Component> running = new List<Component>();
        private static readonly HashSet<Component> runningSet = new HashSet<Component>(ReferenceComparer<Component>.Instance);
        private static List<Component> pendingStarts = new List<Component>();
        private static List<Component> sleepers = new List<Component>();
        internal static int deferDepth;

        internal static void Send(Object target, int message)
        {
            MethodInfo method = Find(target.GetType(), message);
            if (method == null)
            {
                return;
            }
            try
            {
                // Here any message of a MonoBehaviour that returns an IEnumerator is started as a
                // coroutine, Awake and Update included, while the engine does so only for some
                // messages such as Start.
                if (method.Invoke(target, null) is IEnumerator routine && target is MonoBehaviour owner)
                {
                    owner.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        /// <summary>The most derived parameterless method of that name, whatever its access.</summary>
        private static MethodInfo Find(Type type, int message)
        {
            if (!messages.TryGetValue(type, out MethodInfo[] found))
            {
                found = new MethodInfo[messageNames.Length];
                for (int i = 0; i < found.Length; i++)
                {
                    for (Type t = type; found[i] == null && t != typeof(Object); t = t.BaseType)
                    {
                        found[i] = t.GetMethod(messageNames[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    }
                }
                messages[type] = found;
            }
            return found[message];
        }

        internal static void Added(Component c)
        {
            if (c.gameObject.sceneData == null)
            {
                return;
            }
            if (deferDepth > 0)
            {
                c.sleeping = true;
                sleepers.Add(c);
            }
            else
            {
                Refresh(c);
            }
        }

        internal static void Refresh(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                Refresh(c);
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Refresh(child.gameObject);
            }
        }

        internal static void Refresh(Component c)
        {
            if (c.destroyed || c.sleeping || c is Transform)
            {
                return;
            }
            if (!InWorld(c))
            {
                Disable(c, true);
                return;
            }
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, Awake);
                if (c.destroyed || !InWorld(c))
                {
                    return;
                }
            }
            if (c.EnabledSelf && !c.live)
            {
                c.live = true;
                if (runningSet.Add(c))
                {
                    running.Add(c);
                }
                if (!c.started)
                {
                    pendingStarts.Add(c);
                }
                Send(c, OnEnable);
            }
            else if (!c.EnabledSelf)
            {
                Disable(c, false);
            }
        }

        private static bool InWorld(Component c)
        {
            return c.gameObject.sceneData != null && c.gameObject.activeInHierarchy && !c.gameObject.destroyed;
        }

        /// <summary>OnDisable if enabled; the object going inactive also ends its coroutines.</summary>
        internal static void Disable(Object o, bool deactivated)
        {
            if (deactivated && o is MonoBehaviour owner)
            {
                Coroutine.StopAll(owner);
            }
            if (o.live)
            {
                o.live = false;
                Send(o, OnDisable);
            }
        }

        /// <summary>An asset as loaded or created: Awake then OnEnable.</summary>
        internal static void WakeAsset(ScriptableObject asset)
        {
            asset.awoken = true;
            Send(asset, Awake);
            asset.live = true;
            Send(asset, OnEnable);
        }

        /// <summary>Wakes what EngineHost.LoadObjects made, in creation order.</summary>
        internal static void Flush()
        {
            List<Component> woken = sleepers;
            sleepers = new List<Component>();
            foreach (Component c in woken)
            {
                c.sleeping = false;
            }
            foreach (Component c in woken)
            {
                Refresh(c);
            }
        }

        internal static void RunStarts()
        {
            List<Component> due = pendingStarts;
            pendingStarts = new List<Component>();
            foreach (Component c in due)
            {
                if (c.live && !c.started && !c.destroyed)
                {
                    c.started = true;
                    Send(c, Start);
                }
            }
        }

        /// <summary>Update or LateUpdate on every enabled component whose Start has run.</summary>
        internal static void Run(int message)
        {
            foreach (Component c in running.ToArray())
            {
                if (c.live && c.started && !c.destroyed)
                {
                    Send(c, message);
                }
            }
        }

        internal static void Compact()
        {
            running.RemoveAll(c => c.destroyed && runningSet.Remove(c));
        }

        internal static void Clear()
        {
            running.Clear();
            runningSet.Clear();
            pendingStarts.Clear();
            sleepers.Clear();
            deferDepth = 0;
        }
    }

    internal sealed class ReferenceComparer<T> : IEqualityComparer<T> where T : class
    {
        public static readonly ReferenceComparer<T> Instance = new ReferenceComparer<T>();

        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
