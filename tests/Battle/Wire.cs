using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Localization;
using Cent.Tests.Items;
using Object = UnityEngine.Object;

namespace Cent.Tests.Battle
{
    /// <summary>
    /// Wires objects as a scene and the project's asset files do: every serialized reference that is still empty gets
    /// the project's one asset of its type (its own, with the field's name as id, where several fields of one type with
    /// an id stand side by side), the component of an object above it (the engine's own types excepted), a child object
    /// holding the component (a field "canvasGroup" and an animator sit on the owner itself), or a prefab (fields named
    /// *Prefab); a view that asks to be destroyed fades out its own canvas group first. Serializable classes, arrays and
    /// lists are made as the engine's loading makes them, a text gets its field's name as key, and a configuration's
    /// divisor, ratio, period or multiplier left at zero is one. Other values stay as given.
    /// </summary>
    internal static class Wire
    {
        private static readonly Dictionary<Type, Object> shared = new Dictionary<Type, Object>();
        private static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>();
        private static readonly Dictionary<Type, Type> preferred = new Dictionary<Type, Type>();

        private static readonly System.Text.RegularExpressions.Regex Neutral =
            new System.Text.RegularExpressions.Regex("(Divisor|Period|Ratio|Multiplier|Mult|Per[A-Z].*)$|^per[A-Z]");
        private static readonly System.Text.RegularExpressions.Regex Configuration =
            new System.Text.RegularExpressions.Regex("(Configuration|Settings)$");
        private static readonly HashSet<Type> unset = new HashSet<Type>();

        private static readonly HashSet<Type> distinct = new HashSet<Type>();

        public static void Clear()
        {
            shared.Clear();
            unset.Clear();
            distinct.Clear();
            preferred.Clear();
        }

        /// <summary>Each reference of these asset types gets an asset of its own.</summary>
        public static void Distinct(params Type[] types) => distinct.UnionWith(types);

        /// <summary>References of the abstract type TBase get a TConcrete.</summary>
        public static void Prefer<TBase, TConcrete>() where TConcrete : TBase => preferred[typeof(TBase)] = typeof(TConcrete);

        /// <summary>References of these types stay empty, as optional ones left unset.</summary>
        public static void Leave(params Type[] types) => unset.UnionWith(types);

        /// <summary>The one asset of type T, made and wired on first use; set runs before it wakes.</summary>
        public static T Asset<T>(Action<T> set = null) where T : ScriptableObject
        {
            if (shared.TryGetValue(typeof(T), out Object found))
            {
                set?.Invoke((T)found);
                return (T)found;
            }
            return EngineHost.Asset<T>(a =>
            {
                shared[typeof(T)] = a;
                Fill(a, null, 0);
                set?.Invoke(a);
            });
        }

        /// <summary>Makes asset the one of its type.</summary>
        public static T Use<T>(T asset) where T : Object
        {
            shared[asset.GetType()] = asset;
            return asset;
        }

        /// <summary>Another asset of type T, wired, besides the shared one.</summary>
        public static T New<T>(Action<T> set = null) where T : ScriptableObject => EngineHost.Asset<T>(a =>
        {
            Fill(a, null, 0);
            set?.Invoke(a);
        });

        private static T NewWithId<T>(string id) where T : ScriptableObject => New<T>(a =>
        {
            FieldInfo field = IdField(typeof(T));
            if (field != null && string.IsNullOrEmpty((string)field.GetValue(a)))
            {
                field.SetValue(a, id);
            }
        });

        private static FieldInfo IdField(Type type) => type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .FirstOrDefault(f => f.FieldType == typeof(string) && f.Name.EndsWith("id", StringComparison.OrdinalIgnoreCase));

        /// <summary>A prefab asset whose root holds T, wired.</summary>
        public static T Prefab<T>() where T : Component => (T)Prefab(typeof(T));

        /// <summary>The components T inside the prefabs made so far.</summary>
        public static IEnumerable<T> InPrefabs<T>() => shared.Values.OfType<Component>().Where(c => c.transform.parent == null)
            .SelectMany(c => c.GetComponentsInChildren<T>(true)).Distinct();

        /// <summary>A scene object holding T, wired (call inside EngineHost.LoadObjects).</summary>
        public static T SceneObject<T>(string name = null) where T : Component => (T)Make(typeof(T), name ?? typeof(T).Name, null, 0);

        private static Object Prefab(Type type)
        {
            if (!shared.TryGetValue(type, out Object found))
            {
                EngineHost.Prefab(() => ((Component)(found = Make(type, type.Name, null, 0, true))).gameObject);
            }
            return found;
        }

        private static Component Make(Type type, string name, Transform parent, int depth, bool prefab = false)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            if (type == typeof(Transform) || type == typeof(RectTransform))
            {
                return go.transform;
            }
            Component component = go.AddComponent(Concrete(type));
            if (prefab)
            {
                shared[type] = component;
            }
            if (component is IFadeoutDestroyable)
            {
                // A view that asks to be destroyed fades its own canvas group out first.
                Fill(go.AddComponent<FadingPerformer>().With("fader", go.AddComponent<CanvasGroup>()), go.transform, depth + 1);
                Fill(go.AddComponent<PlainFader>(), go.transform, depth + 1);
                Fill(go.AddComponent<FadeOutDestroyer>(), go.transform, depth + 1);
            }
            Fill(component, go.transform, depth + 1);
            return component;
        }

        private static void Fill(object target, Transform owner, int depth)
        {
            var fields = new List<FieldInfo>();
            for (Type t = target.GetType(); t != null && t != typeof(object) && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
            {
                fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => !f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))));
            }
            foreach (FieldInfo f in fields)
            {
                object value = f.GetValue(target);
                // Several assets of one type side by side are distinct ones, each with its own id.
                if (typeof(ScriptableObject).IsAssignableFrom(f.FieldType) && Concrete(f.FieldType) != null && (value as Object) == null
                    && fields.Count(g => g.FieldType == f.FieldType) > 1 && IdField(Concrete(f.FieldType)) != null)
                {
                    f.SetValue(target, typeof(Wire).GetMethod(nameof(NewWithId), BindingFlags.Static | BindingFlags.NonPublic)
                        .MakeGenericMethod(Concrete(f.FieldType)).Invoke(null, new object[] { f.Name }));
                    continue;
                }
                if (owner == null && Configuration.IsMatch(target.GetType().Name) && (value is int i && i == 0 || value is float x && x == 0) && Neutral.IsMatch(f.Name))
                {
                    // A divisor, ratio, period or multiplier left at zero counts as one.
                    f.SetValue(target, System.Convert.ChangeType(1, f.FieldType));
                    continue;
                }
                if (f.FieldType == typeof(LocalizableText) && !((value as LocalizableText)?.IsValid() ?? false))
                {
                    // A text shows the key of its field's name.
                    f.SetValue(target, new LocalizableText(f.Name));
                    continue;
                }
                object made = Value(f.FieldType, f.Name, value, owner, depth);
                if (made != null && !ReferenceEquals(made, value))
                {
                    f.SetValue(target, made);
                }
            }
        }

        private static object Value(Type type, string name, object value, Transform owner, int depth)
        {
            if (value is Object obj ? obj != null : value != null && !(value is string))
            {
                if (!(value is Object) && !(value is IEnumerable) && depth < 8 && IsPlainSerializable(type))
                {
                    Fill(value, owner, depth + 1);
                }
                return value;
            }
            if (type == typeof(string))
            {
                return value ?? string.Empty;
            }
            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Activator.CreateInstance(type);
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                Type c = Concrete(type);
                if (c != null && distinct.Contains(c))
                {
                    return typeof(Wire).GetMethod(nameof(NewWithId), BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(c).Invoke(null, new object[] { name });
                }
                return c == null || unset.Contains(c) ? null : typeof(Wire).GetMethod(nameof(Asset)).MakeGenericMethod(c).Invoke(null, new object[] { null });
            }
            if (typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
            {
                if (depth > 14 || Concrete(type) == null && type != typeof(GameObject) || unset.Contains(type))
                {
                    return null;
                }
                bool prefab = name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0;
                if (type == typeof(GameObject))
                {
                    var go = new GameObject(name);
                    go.transform.SetParent(owner, false);
                    return go;
                }
                if (prefab)
                {
                    return Prefab(type);
                }
                if (owner != null && (type == typeof(CanvasGroup) && name == "canvasGroup" || type == typeof(Animator)))
                {
                    // A view's own canvas group and its animator sit on the view's object; other groups are parts.
                    return owner.GetComponent(type) ?? owner.gameObject.AddComponent(type);
                }
                for (Transform up = type.Assembly == typeof(GameObject).Assembly ? null : owner; up != null; up = up.parent)
                {
                    Component mine = up.GetComponent(type);
                    if (mine != null)
                    {
                        return mine;
                    }
                }
                return owner == null ? null : Make(type, name, owner, depth);
            }
            if (IsPlainSerializable(type) && depth < 8)
            {
                object made = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true) : FormatterServices.GetUninitializedObject(type);
                Fill(made, owner, depth + 1);
                return made;
            }
            return null;
        }

        private static bool IsPlainSerializable(Type type) => type.IsClass && type.IsSerializable && !type.IsAbstract
            && !typeof(Delegate).IsAssignableFrom(type) && !typeof(Object).IsAssignableFrom(type)
            && type.Namespace != null && !type.Namespace.StartsWith("System") && !type.Namespace.StartsWith("UnityEngine");

        private static Type Concrete(Type type)
        {
            if (!type.IsAbstract)
            {
                return type;
            }
            if (type == typeof(TMP_Text))
            {
                return typeof(TextMeshProUGUI);
            }
            if (preferred.TryGetValue(type, out Type chosen))
            {
                return chosen;
            }
            if (!concrete.TryGetValue(type, out Type found))
            {
                Type[] all = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName.StartsWith("Vellezo"))
                    .SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract && type.IsAssignableFrom(t)).ToArray();
                concrete[type] = found = all.Length == 1 ? all[0] : null;
            }
            return found;
        }
    }
}
