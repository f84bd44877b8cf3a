using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cent.Tests.Items;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Localization;

namespace Cent.Tests.Combat
{
    /// <summary>
    /// The references that a scene's saved objects and assets hold where a test gives none. A view's part is a child
    /// object named after its field (a fader, performer, canvas group or animator sits on the view's own object, a
    /// selectable gets its image); a field named *Prefab, or a view in an asset, gets a prefab; an asset field gets
    /// the one asset of its type (made once, or given by Asset or Use), or its own asset when the type has an id
    /// (which gets the field's path); a [Serializable] class gets an instance, an array an empty one, a string "" and
    /// a LocalizableText its field's name as key. Numbers keep their defaults unless given.
    /// </summary>
    internal static class Saved
    {
        private static readonly Dictionary<Type, object> assets = new Dictionary<Type, object>();
        private static readonly Type[] onOwner = { typeof(CanvasGroup), typeof(FadingPerformer), typeof(Animator) };
        private static readonly Type[] owned = { typeof(Hotkey), typeof(OptionOnOff) };
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Forgets the assets of an earlier world.</summary>
        public static void Clear() => assets.Clear();

        /// <summary>The object that every reference to its type (and to its base types) gets.</summary>
        public static T Use<T>(T asset)
        {
            assets[asset.GetType()] = asset;
            return asset;
        }

        /// <summary>An asset with the given values and its other references filled, then woken; shared as by Use.</summary>
        public static T Asset<T>(Action<T> fill = null) where T : ScriptableObject => Made(fill, typeof(T).Name, true);

        /// <summary>An asset as by Asset, for the references given it alone.</summary>
        public static T Own<T>(Action<T> fill = null) where T : ScriptableObject => Made(fill, typeof(T).Name, false);

        private static T Made<T>(Action<T> fill, string path, bool shared) where T : ScriptableObject => EngineHost.Asset<T>(a =>
        {
            if (shared)
            {
                Use(a);
            }
            fill?.Invoke(a);
            Fill(a, null, path);
        });

        /// <summary>A prefab whose root holds a T, its references filled after build sets its values.</summary>
        public static T Prefab<T>(Action<T> build = null) where T : Component
        {
            T root = null;
            EngineHost.Prefab(() =>
            {
                root = new GameObject(typeof(T).Name).AddComponent<T>();
                Require(typeof(T), root.gameObject);
                build?.Invoke(root);
                Fill(root, root.gameObject, root.name);
                return root.gameObject;
            });
            return root;
        }

        /// <summary>A component on go (or on a new child of it named name), its references filled after build.</summary>
        public static T Part<T>(GameObject go, string name = null, Action<T> build = null) where T : Component
        {
            if (name != null)
            {
                var child = new GameObject(name);
                child.transform.SetParent(go.transform, false);
                go = child;
            }
            T part = go.AddComponent<T>();
            Require(typeof(T), go);
            if (part is Selectable selectable)
            {
                selectable.With("m_TargetGraphic", go.AddComponent<Image>());
            }
            build?.Invoke(part);
            Fill(part, go, go.name);
            return part;
        }

        /// <summary>Fills the null references of a component (owner = its object), an asset (owner null) or a plain object.</summary>
        public static void Fill(object target, GameObject owner, string path, int depth = 0)
        {
            for (Type t = target.GetType(); t != null && t.Assembly.GetName().Name.StartsWith("Vellezo"); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField))))
                    {
                        continue;
                    }
                    object value = f.GetValue(target);
                    object made = f.FieldType == typeof(string) ? value ?? (IsId(f) ? path : "") : Make(f.FieldType, f.Name, value, owner, path + "." + f.Name, depth);
                    if (made != value)
                    {
                        f.SetValue(target, made);
                    }
                }
            }
        }

        private static object Make(Type type, string name, object value, GameObject owner, string path, int depth)
        {
            if (type == typeof(LocalizableText))
            {
                return value is LocalizableText text && text.IsValid() ? value : new LocalizableText(name);
            }
            if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                return value as UnityEngine.Object ? value : Reference(type, name, owner, path);
            }
            if (value is IList list)
            {
                foreach (object item in list)
                {
                    if (item != null && IsPlain(item.GetType()))
                    {
                        Fill(item, owner, path, depth + 1);
                    }
                }
                return value;
            }
            if (value == null && (type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                return type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : Activator.CreateInstance(type);
            }
            if (IsPlain(type) && depth < 8)
            {
                value ??= Activator.CreateInstance(type, true);
                Fill(value, owner, path, depth + 1);
            }
            return value;
        }

        private static bool IsPlain(Type type) => type.IsClass && !type.IsAbstract && type.IsSerializable && !typeof(UnityEngine.Object).IsAssignableFrom(type)
            && type.Assembly.GetName().Name.StartsWith("Vellezo") && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;

        private static bool IsId(FieldInfo f) => f.Name == "id" || f.Name.EndsWith("Id");

        private static bool HasId(Type type) => owned.Contains(type) || type.GetFields(Fields | BindingFlags.FlattenHierarchy).Any(f => f.FieldType == typeof(string) && IsId(f));

        private static object Reference(Type type, string name, GameObject owner, string path)
        {
            object given = assets.Values.FirstOrDefault(type.IsInstanceOfType);
            if (given != null || type.IsAbstract && type != typeof(TMP_Text))
            {
                return given;
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                return typeof(Saved).GetMethod(nameof(Made), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(type).Invoke(null, new object[] { null, path, !HasId(type) });
            }
            if (!typeof(Component).IsAssignableFrom(type))
            {
                return null;
            }
            Type made = type == typeof(TMP_Text) ? typeof(TextMeshProUGUI) : type;
            if (owner == null || name.EndsWith("Prefab"))
            {
                return Generic(nameof(Prefab), made, new object[] { null });
            }
            if (onOwner.Contains(type) || type == typeof(PlainFader) && name == "fader")
            {
                Component own = owner.GetComponent(type);
                return own != null ? own : Generic(nameof(Part), made, new object[] { owner, null, null });
            }
            if (type == typeof(Transform) || type == typeof(RectTransform))
            {
                var child = new GameObject(name);
                child.transform.SetParent(owner.transform, false);
                return child.transform;
            }
            return Generic(nameof(Part), made, new object[] { owner, name, null });
        }

        private static object Generic(string method, Type type, object[] args) => typeof(Saved).GetMethod(method).MakeGenericMethod(type).Invoke(null, args);

        /// <summary>What [RequireComponent] of an interface adds with a component: its one implementer (the engine adds the rest).</summary>
        private static void Require(Type type, GameObject go)
        {
            foreach (var required in type.GetCustomAttributesData().Where(a => a.AttributeType == typeof(RequireComponent)).SelectMany(a => a.ConstructorArguments))
            {
                var t = (Type)required.Value;
                if (go.GetComponent(t) == null)
                {
                    Fill(go.AddComponent(t.Assembly.GetTypes().Union(type.Assembly.GetTypes()).Single(c => !c.IsAbstract && t.IsAssignableFrom(c))), go, go.name);
                }
            }
        }
    }
}
