// Stand-in for the engine's UnityEngine.Object: identity, "destroyed equals null", Instantiate (a deep clone of
// the serialized fields, references inside the clone remapped) and Destroy (at the end of the frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        private static int lastInstanceId;
        private static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();

        private readonly int instanceId = ++lastInstanceId;
        private string objectName;

        internal bool destroyed;
        internal bool awoken;
        internal bool live;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public int GetInstanceID()
        {
            return instanceId;
        }

        public override bool Equals(object other)
        {
            return other is Object obj ? this == obj : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Clone(original, parent);
        }

        /// <summary>Destroys the object (a GameObject with its children and components) at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null))
            {
                pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyNow(obj);
        }

        /// <summary>Moves a root object to the scene no load unloads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Any Object that is neither a GameObject nor a Component lands here, so a
            // ScriptableObject or other asset gets the warning and is left alone. Unity accepts
            // any Object in DontDestroyOnLoad without this warning.
            if (go == null || go.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.transform.Unlink();
            go.transform.Link(null, SceneManager.Persistent);
        }

        private static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.destroyed;
        }

        internal static void RunDestroys()
        {
            var due = pendingDestroys.FindAll(p => p.Value <= Time.time);
            pendingDestroys.RemoveAll(p => p.Value <= Time.time);
            foreach (var p in due)
            {
                DestroyNow(p.Key);
            }
        }

        internal static void ClearDestroys()
        {
            pendingDestroys.Clear();
        }

        /// <summary>OnDisable on the whole hierarchy, then OnDestroy, then it leaves its parent or scene.</summary>
        internal static void DestroyNow(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
                return;
            }
            GameObject go = obj as GameObject;
            var doomed = new List<Object>();
            if (go is object)
            {
                Collect(go, doomed);
            }
            else
            {
                doomed.Add(obj);
            }
            foreach (Object o in doomed)
            {
                Lifecycle.Disable(o, true);
            }
            foreach (Object o in doomed)
            {
                if (o.awoken)
                {
                    Lifecycle.Send(o, Lifecycle.OnDestroy);
                }
                o.destroyed = true;
            }
            if (go is object)
            {
                go.transform.Unlink();
            }
            else if (obj is Component c)
            {
                RemoveRef(c.gameObject.components, c);
            }
        }

        private static void Collect(GameObject go, List<Object> doomed)
        {
            doomed.AddRange(go.components);
            doomed.Add(go);
            foreach (Transform child in go.transform.children)
            {
                Collect(child.gameObject, doomed);
            }
        }

        internal static int IndexOfRef<T>(List<T> list, T item)
        {
            return list.FindIndex(x => ReferenceEquals(x, item));
        }

        internal static void RemoveRef<T>(List<T> list, T item)
        {
            int i = IndexOfRef(list, item);
            if (i >= 0)
            {
                list.RemoveAt(i);
            }
        }

        private static Object Clone(Object original, Transform parent)
        {
            if (ReferenceEquals(original, null))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            var map = new Dictionary<object, object>(ReferenceComparer<object>.Instance);
            if (original is ScriptableObject asset)
            {
                ScriptableObject copy = ScriptableObject.Create(asset.GetType());
                map[asset] = copy;
                CopyFields(asset, copy, map, 0);
                copy.name = asset.name + "(Clone)";
                Lifecycle.WakeAsset(copy);
                return copy;
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                throw new ArgumentException("Cannot instantiate a " + original.GetType().Name + ".");
            }
            GameObject root = CloneTree(source, map);
            foreach (var pair in new List<KeyValuePair<object, object>>(map))
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map, 0);
                }
            }
            root.name = source.name + "(Clone)";
            root.transform.Link(parent, parent != null ? parent.gameObject.sceneData : SceneManager.TargetScene());
            var added = new List<Component>();
            root.Gather(true, added);
            foreach (Component c in added)
            {
                Lifecycle.Added(c);
            }
            return (Object)map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name, null);
            copy.SetActiveRaw(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
                }
            }
            foreach (Transform child in source.transform.children)
            {
                CloneTree(child.gameObject, map).transform.Link(copy.transform, null);
            }
            return copy;
        }

        /// <summary>Copies the fields the engine serializes: public or [SerializeField], of serializable types.</summary>
        private static void CopyFields(object source, object target, Dictionary<object, object> map, int depth)
        {
            for (Type t = source.GetType(); t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                        && IsSerializable(f.FieldType, true))
                    {
                        f.SetValue(target, CopyValue(f.GetValue(source), map, depth));
                    }
                }
            }
        }

        /// <summary>What the engine's serializer gives a new component or asset: empty serialized arrays and lists, never null.</summary>
        internal static void InitCollections(object target)
        {
            for (Type t = target.GetType(); t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                        && f.FieldType != typeof(string) && IsSerializable(f.FieldType, true) && f.GetValue(target) == null
                        && (f.FieldType.IsArray || typeof(IList).IsAssignableFrom(f.FieldType)))
                    {
                        f.SetValue(target, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
                    }
                }
            }
        }

        private static bool IsSerializable(Type t, bool allowCollection)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                return allowCollection && IsSerializable(t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0], false);
            }
            return t.IsSerializable && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t)
                && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }

        private static object CopyValue(object value, Dictionary<object, object> map, int depth)
        {
            // A null value comes back null. A serialized field holding a null string, array, list
            // or plain serializable class therefore stays null in the clone. Unity's serializer
            // never leaves these null: it gives an empty string, an empty array or list, or a new
            // instance of the class.
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value;
            }
            if (value is Object obj)
            {
                return map.TryGetValue(obj, out object mapped) ? mapped : obj;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map, depth), i);
                }
                return copy;
            }
            if (value is IList list)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map, depth));
                }
                return copy;
            }
            // The engine stops serializing nested classes past ten levels.
            if (depth >= 10)
            {
                return null;
            }
            // The copy takes the runtime type of the value. Unity's serializer works from the
            // field's declared type unless the field is marked SerializeReference, so there a
            // derived instance in a base-typed field comes back as the base type, while this stub
            // keeps the derived type.
            Type type = value.GetType();
            object result = type.IsValueType ? value
                : type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true) : FormatterServices.GetUninitializedObject(type);
            CopyFields(value, result, map, depth + 1);
            return result;
        }
    }
}
