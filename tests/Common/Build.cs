using UnityEngine;
using Vellezo.Cent.Common.UI.Fading;
using System.Collections.Generic;

namespace Cent.Tests.Common
{
    /// <summary>Builds the objects that a scene or a prefab holds; keeps what the engine logs.</summary>
    internal static class Build
    {
        public static T Child<T>(Component parent, string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go.AddComponent<T>();
        }

        /// <summary>The errors and exceptions the engine logs from now on.</summary>
        public static List<string> LoggedErrors()
        {
            var errors = new List<string>();
            Application.logMessageReceived += (message, stack, type) =>
            {
                if (type == LogType.Error || type == LogType.Exception)
                {
                    errors.Add(message + stack);
                }
            };
            return errors;
        }

        /// <summary>A view that fades its own canvas group out when it closes (its FadeOutDestroyer).</summary>
        public static void FadeOut(Component view)
        {
            var performer = EngineHost.Set(EngineHost.Set(view.gameObject.AddComponent<FadingPerformer>(), "fader", view.gameObject.AddComponent<CanvasGroup>()), "fadeDuration", 0.02f);
            EngineHost.Set(view.gameObject.AddComponent<FadeOutDestroyer>(), "fader", EngineHost.Set(view.gameObject.AddComponent<PlainFader>(), "performer", performer));
        }
    }
}
