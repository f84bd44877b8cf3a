using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cent.Tests.Battle;
using UnityEngine;
using Cent.Tests.Items;
using TMPro;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions.CustomFields;
using Cent.Tests.Common;

namespace Cent.Tests.CharacterSuperstructure
{
    /// <summary>Part 014's scene objects as Wire makes them, with the concrete parts Wire can't choose; lookups by object name.</summary>
    internal static class Scene
    {
        /// <summary>The prefabs' choice among the implementations of an abstract part.</summary>
        public static void Concretes()
        {
            Wire.Prefer<ValueAdjustementDisplay, ValueAdjustementDisplayText>();
            Wire.Prefer<FlagControl, FlagControlToggle>();
            Wire.Prefer<ValidationVisibility, Vellezo.Cent.Common.UI.Tooltips.ValidationVisibilityTooltip>();
        }

        /// <summary>A woken scene object holding T, wired; <paramref name="set"/> sets what the scene saved before it wakes.</summary>
        public static T Make<T>(Action<T> set = null) where T : Component
        {
            T root = null;
            Concretes();
            EngineHost.LoadObjects(() =>
            {
                Patch((root = Wire.SceneObject<T>()).gameObject);
                set?.Invoke(root);
            });
            return root;
        }

        /// <summary>What the game's start does for input: the scene's listener tracker, provided to every listener.</summary>
        public static void Input()
        {
            var tracker = Make<InputListenerTracker>();
            Wire.Asset<InputInhibitor>().InitListening(new LoadingSignaller[0]);
            tracker.Init();
            InputListenerBase.Provide(tracker);
        }

        /// <summary>A prefab asset holding T, wired as Make wires; the view's fields named in <paramref name="tabs"/> hold prefabs of their own.</summary>
        public static T Prefab<T>(params string[] tabs) where T : Component
        {
            T root = null;
            Concretes();
            EngineHost.Prefab(() =>
            {
                Patch((root = Wire.SceneObject<T>()).gameObject, tabs);
                return root.gameObject;
            });
            return root;
        }

        /// <summary>A scene change that the scene request channel is asked for: its destination gets <paramref name="scene"/>.</summary>
        public static SceneChanger Changer(string scene) => Wire.New<SceneChanger>(c => c.With("destinationScene", new SceneField().With("m_SceneName", scene)));

        /// <summary>The scenes asked for through the project's scene request channel.</summary>
        public static List<string> Requested()
        {
            var asked = new List<string>();
            Wire.Asset<SceneRequestChannel>().SceneOpeningRequested += (s, e) => asked.Add(e.SceneName);
            return asked;
        }

        private static void Patch(GameObject go, string[] tabs = null)
        {
            foreach (Component c in go.GetComponentsInChildren<Component>(true))
            {
                for (Type t = c.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.Name == "viewContainer" && f.GetValue(c) is Component box && box.transform.parent == c.transform)
                        {
                            // A view's root holds its widgets, so closing it hides them.
                            foreach (Transform w in c.transform.Cast<Transform>().Where(w => w != box.transform).ToList())
                            {
                                w.SetParent(box.transform, false);
                            }
                        }
                        if (tabs != null && tabs.Contains(f.Name) && f.GetValue(c) is Component tab && tab.transform.parent == c.transform)
                        {
                            tab.transform.SetParent(null, false);
                        }
                        if (f.FieldType == typeof(PlainFader) && f.Name != "fader" && f.GetValue(c) is PlainFader shared && shared.gameObject == c.gameObject)
                        {
                            // Each of a view's faders is an object of its own, not the view's fade-out.
                            var own = Wire.SceneObject<PlainFader>(f.Name);
                            own.transform.SetParent(c.transform, false);
                            f.SetValue(c, own);
                        }
                        if (f.FieldType == typeof(TMP_InputField) && f.GetValue(c) is TMP_InputField field && field.placeholder == null)
                        {
                            Build.Child<TextMeshProUGUI>(field, "placeholder");
                            field.With("m_Placeholder", field.GetComponentsInChildren<TextMeshProUGUI>(true)[0]);
                        }
                    }
                }
            }
        }

        /// <summary>Puts the named toggles under parent in one group, the first on, as a prefab saves them.</summary>
        public static void Group(Component parent, params string[] toggles)
        {
            var group = Build.Child<UnityEngine.UI.ToggleGroup>(parent, "group");
            foreach (string t in toggles)
            {
                Find<UnityEngine.UI.Toggle>(parent, t).With("m_Group", group).With("m_IsOn", t == toggles[0]);
            }
        }

        /// <summary>The first component T under root (inactive ones too).</summary>
        public static T Get<T>(Component root) where T : Component => root.GetComponentsInChildren<T>(true).First();

        /// <summary>The n-th component T named <paramref name="name"/> under root (inactive ones too).</summary>
        public static T Find<T>(Component root, string name, int n = 0) where T : Component
            => root.GetComponentsInChildren<T>(true).Where(c => c.name == name).ElementAt(n);

        /// <summary>The visible screen as one line, each item between bars: |a|b|.</summary>
        public static string Shown() => "|" + ItemTests.Lines(EngineHost.Screen()) + "|";
    }
}
